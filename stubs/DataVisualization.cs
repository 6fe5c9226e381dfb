// Stand-in for the chart control (System.Windows.Forms.DataVisualization.Charting) that the role
// play uses to draw the learner's and the original sound's curves; Mono's assembly of that name
// throws NotImplementedException from its constructors and collections. It is a plain control
// that keeps the areas, legends, series and points it is given and draws nothing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        Line,
        Spline
    }

    public class LabelStyle
    {
        public Color ForeColor { get; set; }
    }

    public class Axis
    {
        public string Title { get; set; }
        public Font TitleFont { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class Legend
    {
        public string Name { get; set; }
        public bool Enabled { get; set; } = true;
    }

    public class DataPoint
    {
        public string XValue;
        public double YValue;
    }

    public class DataPointCollection : List<DataPoint>
    {
        public void DataBindXY(string[] xValues, double[] yValues)
        {
            Clear();
            for (int i = 0; i < xValues.Length && i < yValues.Length; i++)
                Add(new DataPoint { XValue = xValues[i], YValue = yValues[i] });
        }
    }

    public class Series
    {
        public Series()
        {
        }

        public Series(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public string LegendText { get; set; }
        public Color Color { get; set; }
        public int BorderWidth { get; set; } = 1;
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Line;
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class SeriesCollection : List<Series>
    {
        public Series Add(string name)
        {
            Series series = new Series(name);
            Add(series);
            return series;
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();
        public List<Legend> Legends { get; } = new List<Legend>();
        public SeriesCollection Series { get; } = new SeriesCollection();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
