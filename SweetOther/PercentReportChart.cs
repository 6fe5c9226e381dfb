using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;
namespace SweetOther
{
  /// <summary>
  /// Percent of the exercises answered right, lesson by lesson (a chart).
  /// </summary>
  public class PercentReportChart : ReportClass
  {
    public PercentReportChart() { }
    /// <summary>
    /// Name of the embedded chart report file; the empty setter ignores assignments.
    /// </summary>
    public override string ResourceName
    {
      get { return "PercentReportChart.rpt"; }
      set{}
    }
    public override bool NewGenerator
    {
      get { return true; }
      set{}
    }
    /// <summary>
    /// Namespace-qualified name of the embedded .rpt; must match the project namespace and file
    /// name, or the report cannot be loaded.
    /// </summary>
    public override string FullResourceName
    {
      get { return "SweetOther.PercentReportChart.rpt"; }
      set{}
    }

    /// <summary>
    /// Section accessors index the report definition by position; the .rpt must have at least five
    /// sections or these throw.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section1
    {
      get { return this.ReportDefinition.Sections[0]; }
    }
    
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section2
    {
      get { return this.ReportDefinition.Sections[1]; }
    }
    
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section3
    {
      get { return this.ReportDefinition.Sections[2]; }
    }
    
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section4
    {
      get { return this.ReportDefinition.Sections[3]; }
    }
    
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section5
    {
      get { return this.ReportDefinition.Sections[4]; }
    }



  }
}
