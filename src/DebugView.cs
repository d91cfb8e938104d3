using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace GeneTracker
{
    /// <summary>
    /// A window of text: the help, or a simulation's parameters above a list of every person of
    /// its generations.
    /// </summary>
    public unsafe class DebugView : Form
    {
        private TextBox contents;
        private ListView people;
        private string[][] rows;

        public DebugView(Simulation* sim) : this("Detailed Result Data", describe(sim))
        {
            // the rows are copied, since the simulation may be freed while the window is open;
            // the list makes an item only when it shows it
            rows = personRows(sim);
            people = new ListView();
            people.View = View.Details;
            people.FullRowSelect = true;
            people.VirtualMode = true;
            people.Dock = DockStyle.Fill;
            foreach (string column in (Globals.PERSON_COLUMNS + ",Left half,Right half").Split(','))
                people.Columns.Add(column, column.EndsWith("half") ? 250 : 70);
            people.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(people_RetrieveVirtualItem);
            people.VirtualListSize = rows.Length;
            contents.Dock = DockStyle.Top;
            contents.Height = 165;
            Controls.Add(people);
            people.BringToFront();
        }

        public DebugView(string title, string text)
        {
            contents = new TextBox();
            contents.Multiline = true;
            contents.ReadOnly = true;
            contents.WordWrap = false;
            contents.ScrollBars = ScrollBars.Both;
            contents.Dock = DockStyle.Fill;
            contents.Font = new Font(FontFamily.GenericMonospace, 9);
            contents.Text = text;
            Controls.Add(contents);
            ClientSize = new Size(760, 520);
            Text = title;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            contents.Select(0, 0); //nothing selected on opening
        }

        private void people_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            e.Item = new ListViewItem(rows[e.ItemIndex]);
        }

        private static string onOff(bool on)
        {
            return on ? "on" : "off";
        }

        private static string percent(float fraction)
        {
            return (fraction * 100).ToString("0", CultureInfo.InvariantCulture) + "%";
        }

        /// <summary>
        /// The parameters of the simulation.
        /// </summary>
        private static string describe(Simulation* sim)
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine("Founding males: " + sim->maleCount + ", founding females: " + sim->femaleCount + ", generations: " + sim->generations);
            text.AppendLine("Population growth: " + onOff(sim->useGrowthRate) + ", " + sim->growthRate.ToString("0.00", CultureInfo.InvariantCulture) + "% a generation");
            text.AppendLine("Dominant individuals produce more males: " + onOff(sim->dynamicSexRatio) + ", " + percent(sim->sexRatioSkew));
            text.AppendLine("Crossover: " + onOff(sim->enableCrossover) + ", " + sim->crossoverSites + " sites, male " + percent(sim->maleCrossover) + ", female " + percent(sim->femaleCrossover));
            text.AppendLine("Reproducing: males " + percent(sim->malesReproducing) + ", females " + percent(sim->femalesReproducing));
            text.AppendLine("Mate choice: " + (sim->mateChoice == Globals.MATE_DOMINANCE ? "Matching Dominance" : "Random"));
            text.AppendLine("Initial dominance distribution: " + (sim->distribution == Globals.DISTRIB_EQUAL ? "Equal" : sim->distribution == Globals.DISTRIB_RANDOM ? "Random" : "Linearly Decreasing"));
            text.AppendLine("Dominance inherited: " + onOff(sim->heritableDominance) + ", " + percent(sim->percentInherited));
            text.AppendLine("Future generations: " + (sim->reapplyDistribution ? "Reapply Distribution" : "Directly Inherited Dominance"));
            text.AppendLine("Generations built: " + sim->lastBuiltGeneration);
            return text.ToString();
        }

        /// <summary>
        /// A row a person of every built generation, with its segments (first site, last site
        /// and founder).
        /// </summary>
        private static string[][] personRows(Simulation* sim)
        {
            List<string[]> rows = new List<string[]>();
            for (int g = 0; g < sim->lastBuiltGeneration; ++g)
            {
                Generation* gen = &sim->generation[g];
                for (int p = 0; p < gen->maleCount + gen->femaleCount; ++p)
                {
                    Person* person = Globals.Generation_person(gen, p);
                    string row = Globals.Person_row(g, p < gen->maleCount, p < gen->maleCount ? p : p - gen->maleCount, person, ",");
                    rows.Add((row + "," + segments(sim, person->left) + "," + segments(sim, person->right)).Split(','));
                }
            }
            return rows.ToArray();
        }

        private static string segments(Simulation* sim, Chromosome chromosome)
        {
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < chromosome.count; ++i)
            {
                int start = chromosome.segments[i].start;
                text.Append((i > 0 ? " " : "") + (start + 1) + "-" + (start + Globals.Chromosome_length(chromosome, i, sim->crossoverSites))
                    + ":" + Globals.Simulation_founderName(sim, chromosome.segments[i].founder));
            }
            return text.ToString();
        }
    }
}
