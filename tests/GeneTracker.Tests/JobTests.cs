/*
 * Drives the program's windows the way a user would: it fills boxes, clicks buttons and menu
 * items, and then reads labels, list rows, pictures and saved files. Ui helpers open, find and
 * close windows and build and run simulations. The default simulation has 20 male and 20 female
 * founders, so a run of 10 generations holds 400 people. Tests that keep a simulation outside a
 * results window free it themselves; results windows free their own when closeAll disposes them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace GeneTracker.Tests
{
    /// <summary>
    /// One test a job of the program, through its windows as a user reaches them.
    /// </summary>
    public unsafe class JobTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test and disposes it afterwards, so no window stays
        /// open into the next test.
        /// </summary>
        public void Dispose()
        {
            Ui.closeAll();
        }

        private static SimulationResult showResults(int generations)
        {
            // The results window takes the run's simulation and frees it when it is disposed.
            SimulationResult result = new SimulationResult(Ui.run(Ui.simulation(generations)));
            result.Show();
            return result;
        }

        private static string[][] personRows(DebugView view)
        {
            // The list is virtual, so its row count is VirtualListSize, and each Items[i] is
            // fetched on demand.
            ListView people = Ui.get<ListView>(view, "people");
            string[][] rows = new string[people.VirtualListSize][];
            for (int i = 0; i < rows.Length; ++i)
            {
                rows[i] = new string[people.Items[i].SubItems.Count];
                for (int column = 0; column < rows[i].Length; ++column)
                    rows[i][column] = people.Items[i].SubItems[column].Text;
            }
            return rows;
        }

        [Fact]
        public void TutorialWalksItsTabsAndFinishOpensTheParametersWithItsValues()
        {
            Tutorial1 tutorial = new Tutorial1();
            tutorial.Show();
            // Each of the three Next buttons moves one tab on, ending at index 3.
            Ui.get<Button>(tutorial, "button1").PerformClick();
            Ui.get<Button>(tutorial, "button2").PerformClick();
            Ui.get<Button>(tutorial, "button3").PerformClick();
            Assert.Equal(3, Ui.get<TabControl>(tutorial, "tabControler").SelectedIndex);
            Ui.get<TextBox>(tutorial, "maleCount").Text = "30";
            Ui.get<RadioButton>(tutorial, "distribEqual").Checked = true;
            Ui.get<CheckBox>(tutorial, "enableCrossover").Checked = false;
            Ui.get<Button>(tutorial, "finishButton").PerformClick();

            // Finish opens the parameters window with the tutorial's values and then closes the
            // tutorial.
            SimulationParameters parameters = Ui.open<SimulationParameters>();
            Assert.True(tutorial.IsDisposed);
            Assert.Equal("30", Ui.get<TextBox>(parameters, "maleCount").Text);
            Assert.True(Ui.get<RadioButton>(parameters, "distribEqual").Checked);
            Assert.False(Ui.get<CheckBox>(parameters, "enableCrossover").Checked);
            // With crossover turned off, the crossover bars are disabled.
            Assert.False(Ui.get<TrackBar>(parameters, "maleCrossover").Enabled);
        }

        [Fact]
        public void ParametersLabelsFollowTheBarsAndTheGrowth()
        {
            SimulationParameters form = new SimulationParameters();
            form.Show();
            Ui.get<TrackBar>(form, "femaleCrossover").Value = 60;
            // Setting Value raises no Scroll event, so the handler is called directly.
            Ui.call(form, "femaleCrossover_Scroll");
            Assert.Equal("60%", Ui.get<Label>(form, "femaleCrossoverPercent").Text);

            Ui.get<CheckBox>(form, "useGrowthRate").Checked = true;
            TextBox growthRate = Ui.get<TextBox>(form, "growthRate");
            Assert.True(growthRate.Enabled);
            growthRate.Text = "5";
            Ui.get<TextBox>(form, "generations").Text = "10";
            Ui.call(form, "updateFields"); //the boxes' Leave handler
            Assert.Equal("5.00%", growthRate.Text);
            // The text is built from the form's default counts with 5% growth over 10 generations.
            Assert.Equal("Final population size will be 29 males and 29 females.", Ui.get<Label>(form, "finalPopulation").Text);
        }

        [Fact]
        public void SimulateWithABadFieldShowsTheErrorAndRunsNothing()
        {
            SimulationParameters form = new SimulationParameters();
            form.Show();
            Ui.get<TextBox>(form, "maleCount").Text = "0";
            // answerMessageBox returns the text of the message box that the click raises.
            string shown = Ui.answerMessageBox(Ui.get<Button>(form, "simulateButton").PerformClick);
            Assert.Equal("Male count must be an integer between 1 and 500,000.", shown);
            // A failed check leaves no results window and keeps the parameters window open.
            Assert.Null(Ui.open<SimulationResult>());
            Assert.False(form.IsDisposed);
        }

        [Fact]
        public void ViewInitialDistributionListsTheFoundersThatTheRunUses()
        {
            SimulationParameters form = new SimulationParameters();
            form.Show();
            Ui.get<RadioButton>(form, "distribRandom").Checked = true;
            Ui.get<Button>(form, "viewProcreationTable").PerformClick();
            string[][] founders = personRows(Ui.open<DebugView>());
            // 20 male and 20 female founders make 40 rows; column 5 holds the dominance, formatted
            // as in Person_row, and column 6 the children.
            Assert.Equal(40, founders.Length);
            int maleChildren = 0;
            for (int i = 0; i < 20; ++i)
            {
                Assert.Equal(form.storedMaleDist->data[i].ToString("0.0000", System.Globalization.CultureInfo.InvariantCulture), founders[i][5]);
                maleChildren += int.Parse(founders[i][6]);
            }
            // Each of the next generation's 40 people has one father, so the male founders'
            // children add up to 40.
            Assert.Equal(40, maleChildren);

            Simulation* sim = Ui.run(form.getSimulation());
            for (int i = 0; i < 20; ++i)
                Assert.Equal(form.storedMaleDist->data[i], sim->generation[0].males[i].dominance);
            Globals.Simulation_free(sim);
        }

        [Fact]
        public void SimulateRunsAndOpensTheResults()
        {
            SimulationParameters form = new SimulationParameters();
            form.Show();
            Ui.get<TextBox>(form, "generations").Text = "10";
            Ui.get<Button>(form, "simulateButton").PerformClick();
            SimulationResult result = Ui.open<SimulationResult>();
            Assert.Equal(10, result.simulation->lastBuiltGeneration);
            // The progress bar ends at one step per generation, and the parameters window closes
            // once the results are open.
            Assert.Equal(10, Ui.get<ProgressBar>(form, "progressBar").Value);
            Assert.True(form.IsDisposed);
        }

        private static string parameters(Simulation* sim)
        {
            // Joins the 18 parameter fields; the distributions and generations are compared
            // separately.
            return string.Join(",", sim->maleCount, sim->femaleCount, sim->generations, sim->useGrowthRate, sim->growthRate,
                sim->dynamicSexRatio, sim->sexRatioSkew, sim->enableCrossover, sim->crossoverSites, sim->maleCrossover, sim->femaleCrossover,
                sim->malesReproducing, sim->femalesReproducing, sim->mateChoice, sim->distribution, sim->heritableDominance,
                sim->percentInherited, sim->reapplyDistribution);
        }

        private static void save(Simulation* sim, string file)
        {
            // Converts the name the same way doFileSave does, then frees the converted copy.
            IntPtr name = Marshal.StringToHGlobalAnsi(file);
            Globals.Simulation_save(sim, (sbyte*)name);
            Marshal.FreeHGlobal(name);
        }

        private static Simulation* load(string file)
        {
            IntPtr name = Marshal.StringToHGlobalAnsi(file);
            Simulation* sim = Globals.Simulation_load((sbyte*)name);
            Marshal.FreeHGlobal(name);
            return sim;
        }

        [Fact]
        public void SavedParametersOpenWithTheSameValues()
        {
            // The form is never shown: getSimulation only reads the controls.
            SimulationParameters form = new SimulationParameters();
            Ui.get<TextBox>(form, "maleCount").Text = "33";
            Ui.get<CheckBox>(form, "useGrowthRate").Checked = true;
            Ui.get<TextBox>(form, "growthRate").Text = "2.5";
            Ui.get<CheckBox>(form, "dynamicSexRatio").Checked = true;
            Ui.get<TrackBar>(form, "sexRatioSkew").Value = 65;
            Ui.get<RadioButton>(form, "mateChoiceDominance").Checked = true;
            Ui.get<RadioButton>(form, "distribEqual").Checked = true;
            Ui.get<TrackBar>(form, "percentInherited").Value = 70;
            Ui.get<RadioButton>(form, "directlyInherited").Checked = true;
            Simulation* sim = form.getSimulation();
            string file = Path.GetTempFileName();
            save(sim, file);
            Simulation* loaded = load(file);
            // The saved parameters travel through a file and a new parameters window, and must
            // come back unchanged with no built generations.
            Simulation* reopened = new SimulationParameters(loaded).getSimulation();
            Assert.Equal(parameters(sim), parameters(reopened));
            Assert.Equal(0, reopened->lastBuiltGeneration);

            File.WriteAllText(file, "not a simulation");
            // Text without the file tag fails to load.
            Assert.True(load(file) == null);
            File.Delete(file);
            Globals.Simulation_free(sim);
            Globals.Simulation_free(loaded);
            Globals.Simulation_free(reopened);
        }

        [Fact]
        public void NewSimulationAndCloseInBothWindows()
        {
            SimulationParameters form = new SimulationParameters();
            form.Show();
            Ui.get<ToolStripMenuItem>(form, "fileNew").PerformClick();
            SimulationParameters second = Ui.open<SimulationParameters>();
            Assert.NotSame(form, second);
            Ui.get<ToolStripMenuItem>(second, "fileClose").PerformClick();
            Assert.True(second.IsDisposed);

            SimulationResult result = showResults(3);
            Ui.get<ToolStripMenuItem>(result, "fileNew").PerformClick();
            Assert.NotSame(form, Ui.open<SimulationParameters>());
            Ui.get<ToolStripMenuItem>(result, "fileClose").PerformClick();
            Assert.True(result.IsDisposed);
            // Closing the results window also clears its simulation pointer through
            // Simulation_free(sim, owner).
            Assert.True(result.simulation == null);
        }

        [Fact]
        public void ParametersWindowShowsEveryBoxWhole()
        {
            SimulationParameters form = new SimulationParameters();
            form.Show();
            // The largest client area is the maximum size minus the title bar and borders, which
            // make up the difference between Size and ClientSize.
            Rectangle room = new Rectangle(Point.Empty, form.MaximumSize - (form.Size - form.ClientSize)); //the most the window can show
            foreach (Control control in form.Controls)
                Assert.True(room.Contains(control.Bounds), control.Name + " is cut off");
        }
        [Fact]
        public void HelpAndAboutOpenFromTheMenusTheKeyAndThePictures()
        {
            SimulationParameters form = new SimulationParameters();
            form.Show();
            Ui.get<ToolStripMenuItem>(form, "helpHelp").PerformClick();
            DebugView help = Ui.open<DebugView>();
            Assert.Equal("Gene Tracker Help", help.Text);
            Assert.Contains("Crossover Sites", Ui.get<TextBox>(help, "contents").Text);
            Ui.get<ToolStripMenuItem>(form, "helpAbout").PerformClick();
            Assert.NotNull(Ui.open<AboutBox>());
            Ui.closeAll();

            Tutorial1 tutorial = new Tutorial1();
            tutorial.Show();
            // KeyPreview lets the form's own key handler see Insert before the focused control
            // does.
            Assert.True(tutorial.KeyPreview);
            Ui.call(tutorial, "Tutorial1_KeyDown", new KeyEventArgs(Keys.Insert));
            Assert.Equal("Gene Tracker Help", Ui.open<DebugView>().Text);
            Ui.call(tutorial, "mrDna_Click");
            Assert.NotNull(Ui.open<AboutBox>());
        }

        private static bool holds(Image image, Color color)
        {
            Bitmap bitmap = (Bitmap)image;
            // Only every other pixel in each direction is tested; any area of at least 2 × 2
            // pixels still contains a sampled pixel.
            for (int x = 0; x < bitmap.Width; x += 2)
                for (int y = 0; y < bitmap.Height; y += 2)
                    if (bitmap.GetPixel(x, y).ToArgb() == color.ToArgb())
                        return true;
            return false;
        }

        [Fact]
        public void EveryResultViewShowsItsPictureOfTheRun()
        {
            SimulationResult result = showResults(10);
            Simulation* sim = result.simulation;
            ComboBox views = Ui.get<ComboBox>(result, "selectView");
            PictureBox picture = Ui.get<PictureBox>(result, "outputImage");
            // Founder 20 is the first female, because female founder j is numbered maleCount + j.
            Color firstMale = GeneTrackerGraphics.founderColor(0, 40), firstFemale = GeneTrackerGraphics.founderColor(20, 40);
            views.SelectedIndex = 0; //gene info of the first male and female founders
            Assert.True(holds(picture.Image, firstMale) && holds(picture.Image, firstFemale));
            views.SelectedIndex = 1; //their gene spread
            Assert.True(holds(picture.Image, firstMale) && holds(picture.Image, firstFemale));
            views.SelectedIndex = 2; //descendants of the first male and female
            Assert.True(holds(picture.Image, Color.Blue) && holds(picture.Image, Color.Red));
            views.SelectedIndex = 3; //male and female shares, the selected founders' parts darkened
            Assert.True(holds(picture.Image, Color.LightSteelBlue) && holds(picture.Image, Color.LightPink));

            // the first male of the last generation: each segment of his left half in its founder's colour
            views.SelectedIndex = 4;
            Bitmap chromosome = (Bitmap)picture.Image;
            Chromosome left = sim->generation[9].males[0].left;
            // The drawing spans width pixels starting at x 50, with the left half's row 27.5% of
            // the way down the drawing area. Each segment is checked at its midpoint: with width
            // 930, a segment starting at 200 with a length of 100 is sampled at x = 50 + 930 × 250
            // / 1000 = 282.
            float width = chromosome.Width - 70, y = 30 + (chromosome.Height - 80) * 0.275f;
            for (int i = 0; i < left.count; ++i)
            {
                float start = left.segments[i].start, length = Globals.Chromosome_length(left, i, 1000);
                // Segments narrower than 3 pixels are skipped, since their midpoint may fall on a
                // neighbour's edge.
                if (width * length / 1000 >= 3)
                    Assert.Equal(GeneTrackerGraphics.founderColor(left.segments[i].founder, 40).ToArgb(),
                        chromosome.GetPixel((int)(50 + width * (start + length / 2) / 1000), (int)y).ToArgb());
            }
            views.SelectedIndex = 5; //his sources: a bar in the colour of each founder he has sites of
            double[] percents = Globals.Person_founderPercents(sim, &sim->generation[9].males[0]);
            // Exactly the founders with a share above zero may appear in their colour.
            for (int founder = 0; founder < 40; ++founder)
                Assert.Equal(percents[founder] > 0, holds(picture.Image, GeneTrackerGraphics.founderColor(founder, 40)));

            views.SelectedIndex = 6;
            // 10 generations of 40 people give 400 rows.
            Assert.Equal(400, personRows(Ui.open<DebugView>()).Length);
        }

        [Fact]
        public void GenerationAndSpecialBoxesSelectPeople()
        {
            SimulationResult result = showResults(10);
            Simulation* sim = result.simulation;
            ComboBox generationBox = Ui.get<ComboBox>(result, "generationBox"), maleBox = Ui.get<ComboBox>(result, "maleBox");
            Assert.Equal(10, generationBox.Items.Count);
            Ui.get<ComboBox>(result, "selectView").SelectedIndex = 2; //descendants: any generation
            generationBox.SelectedIndex = 4;
            Assert.Equal(sim->generation[4].maleCount, maleBox.Items.Count);
            Assert.Equal(sim->generation[4].femaleCount, Ui.get<ComboBox>(result, "femaleBox").Items.Count);

            // Most Gene Spread: the male founder whose genes reach the most people of the last generation
            int best = -1, bestReach = -1;
            Generation* last = &sim->generation[9];
            for (int founder = 0; founder < 20; ++founder)
            {
                int reach = 0;
                for (int p = 0; p < last->maleCount + last->femaleCount; ++p)
                {
                    Person* person = Globals.Generation_person(last, p);
                    bool has = false;
                    for (int i = 0; i < person->left.count; ++i)
                        has |= person->left.segments[i].founder == founder;
                    for (int i = 0; i < person->right.count; ++i)
                        has |= person->right.segments[i].founder == founder;
                    reach += has ? 1 : 0;
                }
                if (reach > bestReach)
                {
                    best = founder;
                    bestReach = reach;
                }
            }
            Ui.get<ComboBox>(result, "maleSpecialBox").SelectedIndex = 1;
            // The special choice jumps to the founders' generation, 0, and selects that founder.
            Assert.Equal(0, generationBox.SelectedIndex);
            Assert.Equal(best, maleBox.SelectedIndex);
        }

        [Fact]
        public void CoordinatesNameTheGenerationWhoseNumberStandsUnderTheMouse()
        {
            SimulationResult result = showResults(10);
            Bitmap graph = (Bitmap)Ui.get<PictureBox>(result, "outputImage").Image;
            // The graph's columns start at x 50 and together span the width less 70, so with a
            // width of 1070 each of the 10 columns is 100 pixels wide and the first is centred at
            // 100.
            int bottom = graph.Height - 50; //the graph's 0% line
            float column = (graph.Width - 70) / 10f, middle = 50 + column / 2;

            // the number under the first generation's column stands centred under its point
            float sum = 0;
            int dark = 0;
            // The mean x of dark pixels 5 to 15 pixels below the 0% line, within the first column,
            // must fall within 2 pixels of the column's centre.
            for (int x = 50; x < 50 + column; ++x)
                for (int y = bottom + 5; y < bottom + 15; ++y)
                    if (graph.GetPixel(x, y).GetBrightness() < 0.5f)
                    {
                        sum += x;
                        ++dark;
                    }
            Assert.InRange(sum / dark, middle - 2, middle + 2);
            // The point at the first column's centre on the 0% line names generation 1 at 0.0%.
            Ui.call(result, "outputImage_MouseMove", new MouseEventArgs(MouseButtons.None, 0, (int)middle, bottom, 0));
            Assert.Equal("Generation 1, 0.0%", Ui.get<Label>(result, "coordinates").Text);
        }

        [Fact]
        public void NewSimulationWithSameParametersOpensTheRunsValues()
        {
            SimulationResult result = showResults(7);
            Ui.get<ToolStripMenuItem>(result, "fileNewClone").PerformClick();
            SimulationParameters parameters = Ui.open<SimulationParameters>();
            Assert.Equal("7", Ui.get<TextBox>(parameters, "generations").Text);
            // The label shows the run's share of reproducing males as a percent.
            Assert.Equal("40%", Ui.get<Label>(parameters, "maleMatingPercent").Text);
        }

        [Fact]
        public void SavedResultsReopenWithEveryPerson()
        {
            Simulation* sim = Ui.run(Ui.simulation(5));
            string file = Path.GetTempFileName();
            save(sim, file);
            Simulation* loaded = load(file);
            File.Delete(file);
            Assert.Equal(parameters(sim), parameters(loaded));
            Assert.Equal(5, loaded->lastBuiltGeneration);
            for (int g = 0; g < 5; ++g)
            {
                for (int p = 0; p < 40; ++p)
                {
                    Person* a = Globals.Generation_person(&sim->generation[g], p), b = Globals.Generation_person(&loaded->generation[g], p);
                    // Every position is passed as male, so that the row text compares the fields
                    // of any person, whatever the sex.
                    Assert.Equal(Globals.Person_row(g, true, p, a, ","), Globals.Person_row(g, true, p, b, ","));
                    Assert.Equal(a->left.count, b->left.count);
                    Assert.Equal(a->right.count, b->right.count);
                    for (int i = 0; i < a->left.count; ++i)
                        Assert.Equal(a->left.segments[i], b->left.segments[i]);
                    for (int i = 0; i < a->right.count; ++i)
                        Assert.Equal(a->right.segments[i], b->right.segments[i]);
                }
            }
            for (int i = 0; i < 20; ++i)
                Assert.Equal(sim->maleDist->data[i], loaded->maleDist->data[i]);
            Globals.Simulation_free(sim);
            // Disposing the results window frees loaded.
            new SimulationResult(loaded).Dispose(); //the results window frees what it opens
        }

        [Fact]
        public void ExportSpreadsheetWritesARowAPerson()
        {
            Simulation* sim = Ui.run(Ui.simulation(10));
            string file = Path.GetTempFileName();
            Globals.Simulation_exportSpreadsheet(sim, file);
            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            // A header line plus 400 people.
            Assert.Equal(401, lines.Length);
            Assert.Equal("Generation,Sex,Number,Father,Mother,Dominance,Children", lines[0]);
            // The last line is female 20 of generation 10.
            Assert.StartsWith("10,Female,20,", lines[400]);
            Globals.Simulation_free(sim);
        }
    }
}
