WORKINGDIR=Temp
AV=Levels\
CONNECTIONSTRING=Provider=Microsoft.Jet.OLEDB.4.0;Data Source=SweetResources\Fennoro.mdb
CASESENSITIVE=false
MEDIA=DVDROM
