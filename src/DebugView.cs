using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace GeneTracker
{
    /// <summary>
    /// A window of text: a simulation's parameters and every person of its generations, or the help.
    /// </summary>
    public unsafe class DebugView : Form
    {
        private TextBox contents;

        public DebugView(Simulation* sim) : this("Detailed Result Data", describe(sim))
        {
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

        private static string onOff(bool on)
        {
            return on ? "on" : "off";
        }

        private static string percent(float fraction)
        {
            return (fraction * 100).ToString("0", CultureInfo.InvariantCulture) + "%";
        }

        /// <summary>
        /// The parameters, then a row a person with its segments (first site, last site and founder).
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
            text.AppendLine();
            text.AppendLine(columns(Globals.PERSON_COLUMNS) + "Left half / Right half");
            for (int g = 0; g < sim->lastBuiltGeneration; ++g)
            {
                Generation* gen = &sim->generation[g];
                for (int p = 0; p < gen->maleCount + gen->femaleCount; ++p)
                {
                    Person* person = Globals.Generation_person(gen, p);
                    text.Append(columns(Globals.Person_row(g, p < gen->maleCount, p < gen->maleCount ? p : p - gen->maleCount, person, ",")));
                    text.AppendLine(segments(sim, person->left) + " / " + segments(sim, person->right));
                }
            }
            return text.ToString();
        }

        /// <summary>
        /// The comma separated fields, each padded to one width.
        /// </summary>
        private static string columns(string row)
        {
            StringBuilder text = new StringBuilder();
            foreach (string field in row.Split(','))
                text.Append(field.PadRight(11));
            return text.ToString();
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
