using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace GeneTracker
{
    /// <summary>
    /// Draws the result views into a new bitmap of the picture box's size, sets it as the box's
    /// image, and keeps the mapping from the box's pixels to the view's units.
    /// </summary>
    public unsafe class GeneTrackerGraphics
    {
        // what a pixel of the last drawn view stands for
        public const int MAP_NONE = 0;
        public const int MAP_GRAPH = 1; //a generation (column) and a percent (height)
        public const int MAP_SITE = 2; //a site (width)
        public const int MAP_PERCENT = 3; //a percent (width)

        private PictureBox outputImage;
        private Font font = new Font(FontFamily.GenericSansSerif, 8.25f);
        private int mapping = MAP_NONE;
        private RectangleF plot; //the area the data is drawn in
        private int first; //the first generation of a graph
        private int count; //its generations, or the sites of a chromosome

        public GeneTrackerGraphics(PictureBox outputImage)
        {
            this.outputImage = outputImage;
        }

        /// <summary>
        /// The colour of a founder: the founders' hues spread round the colour wheel.
        /// </summary>
        public static Color founderColor(int founder, int founders)
        {
            double hue = 6.0 * founder / founders;
            int sector = (int)hue;
            int rising = (int)(200 * (hue - sector)), falling = 200 - rising;
            switch (sector)
            {
                case 0: return Color.FromArgb(220, 20 + rising, 20);
                case 1: return Color.FromArgb(20 + falling, 220, 20);
                case 2: return Color.FromArgb(20, 220, 20 + rising);
                case 3: return Color.FromArgb(20, 20 + falling, 220);
                case 4: return Color.FromArgb(20 + rising, 20, 220);
                default: return Color.FromArgb(220, 20, 20 + falling);
            }
        }

        private Graphics begin(string title, int mapping, int count)
        {
            this.mapping = mapping;
            this.count = Math.Max(count, 1);
            Image previous = outputImage.Image;
            outputImage.Image = new Bitmap(outputImage.Width, outputImage.Height);
            if (previous != null)
                previous.Dispose();
            Graphics graphics = Graphics.FromImage(outputImage.Image);
            graphics.Clear(Color.White);
            graphics.DrawString(title, font, Brushes.Black, 10, 5);
            plot = new RectangleF(50, 30, outputImage.Width - 70, outputImage.Height - 80);
            return graphics;
        }

        private void drawLegend(Graphics graphics, string[] names, Color[] colors)
        {
            float x = plot.Left;
            for (int i = 0; i < names.Length; ++i)
            {
                graphics.FillRectangle(new SolidBrush(colors[i]), x, plot.Bottom + 30, 12, 12);
                graphics.DrawString(names[i], font, Brushes.Black, x + 15, plot.Bottom + 29);
                x += 20 + graphics.MeasureString(names[i], font).Width;
            }
        }

        /// <summary>
        /// A graph of percents over the generations from first: a line each series, or with
        /// stacked, the series filled one above the other in each generation's column.
        /// </summary>
        public void drawGraph(string title, int first, double[][] series, Color[] colors, string[] names, bool stacked)
        {
            int columns = series.Length > 0 ? series[0].Length : 0;
            Graphics graphics = begin(title, MAP_GRAPH, columns);
            this.first = first;
            float column = plot.Width / count;
            for (int percent = 0; percent <= 100; percent += 25)
            {
                float y = plot.Bottom - plot.Height * percent / 100;
                graphics.DrawLine(Pens.LightGray, plot.Left, y, plot.Right, y);
                graphics.DrawString(percent + "%", font, Brushes.Black, 5, y - 7);
            }
            for (int i = 0; i < columns; i += Math.Max(1, columns / 10))
            {
                string number = (first + i + 1).ToString();
                graphics.DrawString(number, font, Brushes.Black, plot.Left + column * (i + 0.5f) - graphics.MeasureString(number, font).Width / 2, plot.Bottom + 5);
            }
            graphics.DrawString("Generation", font, Brushes.Black, plot.Right - 60, plot.Bottom + 15);
            for (int i = 0; i < columns && stacked; ++i)
            {
                double bottom = 0;
                for (int s = 0; s < series.Length; ++s)
                {
                    graphics.FillRectangle(new SolidBrush(colors[s]), plot.Left + column * i, plot.Bottom - (float)(plot.Height * (bottom + series[s][i]) / 100),
                        Math.Max(column, 1), (float)(plot.Height * series[s][i] / 100));
                    bottom += series[s][i];
                }
            }
            for (int s = 0; s < series.Length && !stacked; ++s)
            {
                PointF[] points = new PointF[series[s].Length];
                for (int i = 0; i < points.Length; ++i)
                    points[i] = new PointF(plot.Left + column * (i + 0.5f), plot.Bottom - (float)(plot.Height * series[s][i] / 100));
                Pen pen = new Pen(colors[s], 3);
                if (points.Length > 1)
                    graphics.DrawLines(pen, points);
                else if (points.Length == 1)
                    graphics.FillEllipse(pen.Brush, points[0].X - 3, points[0].Y - 3, 6, 6);
            }
            graphics.DrawRectangle(Pens.Black, plot.Left, plot.Top, plot.Width, plot.Height);
            drawLegend(graphics, names, colors);
            graphics.Dispose();
        }

        /// <summary>
        /// A person's left and right halves as bands over the sites, each segment in its
        /// founder's colour and named where it is wide enough.
        /// </summary>
        public void drawChromosome(string title, int sites, Chromosome left, Chromosome right, string[] names, Color[] colors)
        {
            Graphics graphics = begin(title, MAP_SITE, sites);
            for (int half = 0; half < 2; ++half)
            {
                Chromosome chromosome = half == 0 ? left : right;
                float top = plot.Top + plot.Height * (half == 0 ? 0.1f : 0.55f);
                graphics.DrawString(half == 0 ? "Left half" : "Right half", font, Brushes.Black, plot.Left, top - 15);
                for (int i = 0; i < chromosome.count; ++i)
                {
                    int founder = chromosome.segments[i].founder;
                    float x = plot.Left + plot.Width * chromosome.segments[i].start / sites;
                    float width = plot.Width * Globals.Chromosome_length(chromosome, i, sites) / sites;
                    graphics.FillRectangle(new SolidBrush(colors[founder]), x, top, Math.Max(1, width), plot.Height * 0.35f);
                    if (graphics.MeasureString(names[founder], font).Width < width)
                        graphics.DrawString(names[founder], font, Brushes.White, x + 2, top + 2);
                }
                graphics.DrawRectangle(Pens.Black, plot.Left, top, plot.Width, plot.Height * 0.35f);
            }
            graphics.DrawString("Site 1", font, Brushes.Black, plot.Left, plot.Bottom + 5);
            graphics.DrawString("Site " + sites, font, Brushes.Black, plot.Right - 60, plot.Bottom + 5);
            graphics.Dispose();
        }

        /// <summary>
        /// A bar a founder, as long as its percent.
        /// </summary>
        public void drawPercentBars(string title, string[] names, double[] percents, Color[] colors)
        {
            Graphics graphics = begin(title, MAP_PERCENT, 100);
            float row = Math.Min(30, plot.Height / Math.Max(1, names.Length));
            for (int i = 0; i < names.Length; ++i)
            {
                graphics.FillRectangle(new SolidBrush(colors[i]), plot.Left, plot.Top + row * i + 2, (float)(plot.Width * percents[i] / 100), row - 4);
                graphics.DrawString(names[i], font, Brushes.Black, 5, plot.Top + row * i + row / 2 - 7);
                graphics.DrawString(percents[i].ToString("0.00", CultureInfo.InvariantCulture) + "%", font, Brushes.Black,
                    plot.Left + (float)(plot.Width * percents[i] / 100) + 3, plot.Top + row * i + row / 2 - 7);
            }
            for (int percent = 0; percent <= 100; percent += 25)
                graphics.DrawString(percent + "%", font, Brushes.Black, plot.Left + plot.Width * percent / 100 - 10, plot.Bottom + 5);
            graphics.DrawRectangle(Pens.Black, plot.Left, plot.Top, plot.Width, plot.Height);
            graphics.Dispose();
        }

        /// <summary>
        /// What the pixel stands for in the last drawn view; empty outside its data.
        /// </summary>
        public string describe(int x, int y)
        {
            if (mapping == MAP_NONE || x < plot.Left || x >= plot.Right || y < plot.Top || y > plot.Bottom)
                return "";
            double across = (x - plot.Left) / plot.Width;
            if (mapping == MAP_GRAPH)
                return "Generation " + (first + (int)(across * count) + 1) + ", "
                    + (100 * (plot.Bottom - y) / plot.Height).ToString("0.0", CultureInfo.InvariantCulture) + "%";
            if (mapping == MAP_SITE)
                return "Site " + ((int)(across * count) + 1);
            return (100 * across).ToString("0.0", CultureInfo.InvariantCulture) + "%";
        }
    }
}
