// Stand-in for Telerik UI for ASP.NET AJAX (commercial, not available here), written for this
// application: the chart, drawn as an HTML table (one row per data item, one column per series,
// with a bar showing each value against the series' largest), and its Telerik.Charting objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Charting;

namespace Telerik.Charting.Styles
{
    public enum ChartValueFormat
    {
        Auto,
        Numeric,
        Percent,
        Currency,
        ShortDate,
        ShortTime
    }
}

namespace Telerik.Charting
{
    public enum ChartSeriesType
    {
        Bar,
        Line,
        Pie,
        Area,
        Point
    }

    public enum ChartSeriesLegendDisplayMode
    {
        Nothing,
        SeriesName,
        ItemLabels
    }

    public class ChartTextBlock
    {
        public ChartTextBlock()
        {
            Text = string.Empty;
        }

        public string Text { get; set; }
    }

    public class ChartLabel
    {
        public ChartTextBlock TextBlock { get; } = new ChartTextBlock();
    }

    public class ChartShadow
    {
        public int Blur { get; set; }

        public int Distance { get; set; }
    }

    public class ChartSeriesAppearance
    {
        public ChartSeriesLegendDisplayMode LegendDisplayMode { get; set; }

        public ChartShadow Shadow { get; } = new ChartShadow();
    }

    /// <summary>One value of a series; the label text may use #Y (value), #% (share of the total) and #ITEM (row label).</summary>
    public class ChartSeriesItem
    {
        public double YValue { get; set; }

        public ChartLabel Label { get; } = new ChartLabel();
    }

    public class ChartSeries
    {
        public ChartSeries()
        {
            Name = string.Empty;
        }

        public string Name { get; set; }

        public ChartSeriesType Type { get; set; }

        public string DataYColumn { get; set; }

        public string DataLabelsColumn { get; set; }

        public ChartSeriesAppearance Appearance { get; } = new ChartSeriesAppearance();

        public List<ChartSeriesItem> Items { get; } = new List<ChartSeriesItem>();
    }

    public class ChartItemDataBoundEventArgs : EventArgs
    {
        public ChartItemDataBoundEventArgs(ChartSeries series, ChartSeriesItem seriesItem, object dataItem)
        {
            ChartSeries = series;
            SeriesItem = seriesItem;
            DataItem = dataItem;
        }

        public ChartSeries ChartSeries { get; private set; }

        public ChartSeriesItem SeriesItem { get; private set; }

        public object DataItem { get; private set; }
    }

    public delegate void ChartItemDataBoundEventHandler(object sender, ChartItemDataBoundEventArgs e);

    public class ChartTitle
    {
        public ChartTextBlock TextBlock { get; } = new ChartTextBlock();
    }

    public class ChartTextAppearance
    {
        /// <summary>Row labels longer than this are shortened; 0 leaves them whole.</summary>
        public int MaxLength { get; set; }
    }

    public class ChartLegendAppearance
    {
        public ChartTextAppearance ItemTextAppearance { get; } = new ChartTextAppearance();
    }

    public class ChartLegend
    {
        public ChartLegendAppearance Appearance { get; } = new ChartLegendAppearance();
    }

    public class ChartAxisAppearance
    {
        public Styles.ChartValueFormat ValueFormat { get; set; }
    }

    public class ChartAxis
    {
        public ChartAxisAppearance Appearance { get; } = new ChartAxisAppearance();

        public string DataLabelsColumn { get; set; }

        public double Step { get; set; }
    }

    public class ChartPlotArea
    {
        public ChartAxis XAxis { get; } = new ChartAxis();

        public ChartAxis YAxis { get; } = new ChartAxis();
    }
}

namespace Telerik.Web.UI
{
    /// <summary>
    /// The chart: DataBind reads each series' DataYColumn (and the labels column) from DataSource,
    /// raises ItemDataBound per value, and keeps the resulting table in view state.
    /// </summary>
    public class RadChart : WebControl
    {
        public RadChart()
            : base(HtmlTextWriterTag.Div)
        {
        }

        public event ChartItemDataBoundEventHandler ItemDataBound;

        public Collection<ChartSeries> Series { get; } = new Collection<ChartSeries>();

        public ChartTitle ChartTitle { get; } = new ChartTitle();

        public ChartLegend Legend { get; } = new ChartLegend();

        public ChartPlotArea PlotArea { get; } = new ChartPlotArea();

        public object DataSource { get; set; }

        protected override void OnDataBinding(EventArgs e)
        {
            base.OnDataBinding(e);
            List<object> rows = DataSourceHelper.ToList(DataSource);
            string[][] cells = rows.Select(r => new string[1 + 2 * Series.Count]).ToArray();
            for (int r = 0; r < rows.Count; r++)
            {
                cells[r][0] = Shorten(Convert.ToString(Eval(rows[r], LabelsColumn), CultureInfo.CurrentCulture));
            }
            for (int s = 0; s < Series.Count; s++)
            {
                ChartSeries current = Series[s];
                current.Items.Clear();
                double[] values = rows.Select(r => ToDouble(Eval(r, current.DataYColumn))).ToArray();
                double total = values.Sum();
                double max = values.Length == 0 ? 0 : values.Max();
                for (int r = 0; r < rows.Count; r++)
                {
                    ChartSeriesItem item = new ChartSeriesItem { YValue = values[r] };
                    item.Label.TextBlock.Text = values[r].ToString(CultureInfo.CurrentCulture);
                    current.Items.Add(item);
                    if (ItemDataBound != null)
                    {
                        ItemDataBound(this, new ChartItemDataBoundEventArgs(current, item, rows[r]));
                    }
                    cells[r][1 + 2 * s] = item.Label.TextBlock.Text
                        .Replace("#%", (total == 0 ? 0 : values[r] / total).ToString("P0", CultureInfo.CurrentCulture))
                        .Replace("#Y", values[r].ToString(CultureInfo.CurrentCulture))
                        .Replace("#ITEM", cells[r][0]);
                    cells[r][2 + 2 * s] = (max <= 0 ? 0 : 100 * values[r] / max).ToString("0", CultureInfo.InvariantCulture);
                }
            }
            ViewState["_title"] = ChartTitle.TextBlock.Text;
            ViewState["_series"] = Series.Select(x => x.Name).ToArray();
            ViewState["_rows"] = new ArrayList(cells);
        }

        private string LabelsColumn
        {
            get
            {
                ChartSeries labelled = Series.FirstOrDefault(s => !string.IsNullOrEmpty(s.DataLabelsColumn));
                return labelled != null ? labelled.DataLabelsColumn : PlotArea.XAxis.DataLabelsColumn;
            }
        }

        private static object Eval(object row, string field)
        {
            return string.IsNullOrEmpty(field) ? null : DataBinder.Eval(row, field);
        }

        private static double ToDouble(object value)
        {
            return value == null || value is DBNull ? 0 : Convert.ToDouble(value, CultureInfo.CurrentCulture);
        }

        private string Shorten(string label)
        {
            int max = Legend.Appearance.ItemTextAppearance.MaxLength;
            return max > 0 && label.Length > max ? label.Substring(0, max) + "..." : label;
        }

        /// <summary>
        /// Draws the chart as an HTML table whose bars are div widths, where the real RadChart
        /// renders an image; in this stub the series Type, the Shadow, the axis ValueFormat and the
        /// Step are stored but never affect the output.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "rcTitle");
            writer.AddStyleAttribute(HtmlTextWriterStyle.FontWeight, "bold");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.WriteEncodedText(ViewState.Get("_title", string.Empty));
            writer.RenderEndTag();
            string[] names = ViewState.Get("_series", new string[0]);
            ArrayList rows = ViewState.Get("_rows", new ArrayList());
            writer.AddAttribute(HtmlTextWriterAttribute.Border, "1");
            writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "3");
            writer.AddStyleAttribute("border-collapse", "collapse");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            foreach (string header in new[] { string.Empty }.Concat(names))
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Th);
                writer.WriteEncodedText(header);
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
            foreach (string[] row in rows)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                writer.WriteEncodedText(row[0]);
                writer.RenderEndTag();
                for (int s = 0; s < names.Length; s++)
                {
                    writer.RenderBeginTag(HtmlTextWriterTag.Td);
                    writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, "#8b0000");
                    writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "10px");
                    writer.AddStyleAttribute(HtmlTextWriterStyle.Width, row[2 + 2 * s] + "%");
                    writer.RenderBeginTag(HtmlTextWriterTag.Div);
                    writer.RenderEndTag();
                    writer.WriteEncodedText(row[1 + 2 * s]);
                    writer.RenderEndTag();
                }
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }
    }
}
