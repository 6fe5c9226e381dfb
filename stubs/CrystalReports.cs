// Stand-in for Crystal Reports for Visual Studio (CrystalDecisions.CrystalReports.Engine,
// CrystalDecisions.Windows.Forms, CrystalDecisions.Shared, CrystalDecisions.ReportSource), which is
// Windows-only. It is a stand-in: a report keeps its text objects and its data table, and the
// viewer shows the text objects as lines above a read-only grid of the table's rows. The .rpt
// layouts are not drawn.
using System;
using System.Collections.Generic;
using System.Data;

// Named by the reports' using lines; the reports use nothing in them.
namespace CrystalDecisions.Shared { }
namespace CrystalDecisions.ReportSource { }

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportObject
    {
        private string name;

        internal ReportObject(string name)
        {
            this.name = name;
        }

        public string Name
        {
            get { return name; }
        }
    }

    public class TextObject : ReportObject
    {
        private string text = "";

        internal TextObject(string name)
            : base(name)
        {
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }
    }

    /// <summary>
    /// The objects of a section by name, in the order they were first asked for; an object is
    /// made as a TextObject on first access.
    /// </summary>
    public class ReportObjects
    {
        internal List<ReportObject> items = new List<ReportObject>();

        public ReportObject this[string name]
        {
            get
            {
                foreach (ReportObject item in items)
                {
                    if (item.Name == name)
                    {
                        return item;
                    }
                }
                ReportObject textObject = new TextObject(name);
                items.Add(textObject);
                return textObject;
            }
        }
    }

    public class Section
    {
        private ReportObjects reportObjects = new ReportObjects();

        public ReportObjects ReportObjects
        {
            get { return reportObjects; }
        }
    }

    /// <summary>
    /// The five sections of a report: report header, page header, details, report footer, page
    /// footer.
    /// </summary>
    public class Sections
    {
        internal Section[] items = { new Section(), new Section(), new Section(), new Section(), new Section() };

        public Section this[int index]
        {
            get { return items[index]; }
        }
    }

    public class ReportDefinition
    {
        private Sections sections = new Sections();

        public Sections Sections
        {
            get { return sections; }
        }
    }

    public class ReportDocument : System.ComponentModel.Component
    {
        private ReportDefinition reportDefinition = new ReportDefinition();
        internal DataTable dataSource;

        public ReportDefinition ReportDefinition
        {
            get { return reportDefinition; }
        }

        public void SetDataSource(DataTable dataTable)
        {
            dataSource = dataTable;
        }
    }

    public class ReportClass : ReportDocument
    {
        private string resourceName = "";
        private bool newGenerator;
        private string fullResourceName = "";

        public virtual string ResourceName
        {
            get { return resourceName; }
            set { resourceName = value; }
        }

        public virtual bool NewGenerator
        {
            get { return newGenerator; }
            set { newGenerator = value; }
        }

        public virtual string FullResourceName
        {
            get { return fullResourceName; }
            set { fullResourceName = value; }
        }
    }
}

namespace CrystalDecisions.Windows.Forms
{
    public enum ToolPanelViewType
    {
        None = 0
    }

    public class PageView : System.Windows.Forms.Control
    {
    }

    /// <summary>
    /// Shows a ReportDocument: its text objects, one a line, above a read-only grid of its data
    /// table. The other properties are the viewer's display options and change nothing here.
    /// </summary>
    public class CrystalReportViewer : System.Windows.Forms.Control
    {
        private System.Windows.Forms.Label textObjectsLabel = new System.Windows.Forms.Label();
        private System.Windows.Forms.DataGridView rowsGrid = new System.Windows.Forms.DataGridView();
        private object reportSource;

        public int ActiveViewIndex { get; set; }
        public System.Windows.Forms.BorderStyle BorderStyle { get; set; }
        public bool DisplayBackgroundEdge { get; set; }
        public bool DisplayStatusBar { get; set; }
        public bool EnableDrillDown { get; set; }
        public string SelectionFormula { get; set; }
        public string ViewTimeSelectionFormula { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowGotoPageButton { get; set; }
        public bool ShowGroupTreeButton { get; set; }
        public bool ShowPageNavigateButtons { get; set; }
        public bool ShowParameterPanelButton { get; set; }
        public bool ShowRefreshButton { get; set; }
        public ToolPanelViewType ToolPanelView { get; set; }
        public int ToolPanelWidth { get; set; }

        public CrystalReportViewer()
        {
            textObjectsLabel.Dock = System.Windows.Forms.DockStyle.Top;
            textObjectsLabel.AutoSize = true;
            rowsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            rowsGrid.ReadOnly = true;
            rowsGrid.AllowUserToAddRows = false;
            rowsGrid.AllowUserToDeleteRows = false;
            rowsGrid.RowHeadersVisible = false;
            Controls.Add(rowsGrid);
            Controls.Add(textObjectsLabel);
        }

        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                CrystalDecisions.CrystalReports.Engine.ReportDocument report = value as CrystalDecisions.CrystalReports.Engine.ReportDocument;
                string lines = "";
                if (report != null)
                {
                    foreach (CrystalDecisions.CrystalReports.Engine.Section section in report.ReportDefinition.Sections.items)
                    {
                        foreach (CrystalDecisions.CrystalReports.Engine.ReportObject item in section.ReportObjects.items)
                        {
                            CrystalDecisions.CrystalReports.Engine.TextObject textObject = item as CrystalDecisions.CrystalReports.Engine.TextObject;
                            if (textObject != null)
                            {
                                lines = lines + textObject.Text + Environment.NewLine;
                            }
                        }
                    }
                }
                textObjectsLabel.Text = lines.TrimEnd();
                // Mono's grid keeps the scroll position and current cell of the table it showed,
                // and fails to paint a narrower one bound after it: the first cell is made
                // current first, which scrolls back to the start.
                if (rowsGrid.RowCount > 0 && rowsGrid.ColumnCount > 0)
                {
                    rowsGrid.CurrentCell = rowsGrid[0, 0];
                }
                rowsGrid.DataSource = (report != null) ? report.dataSource : null;
            }
        }
    }
}
