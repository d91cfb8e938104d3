/*
 * Shows a form for editing simulation parameters and moves them between its controls and an
 * unmanaged Simulation reached through pointers. getSimulation reads every control into a newly
 * allocated Simulation that the caller owns, and setSimulation writes a Simulation back into the
 * controls. errorsFound must pass before that Simulation is run, saved or used to draw founders.
 * The form owns two stored distribution vectors. Each Simulation built here gets copies of them,
 * and loading a simulation or viewing the initial distribution replaces them. Event handlers keep
 * percent labels, enabled states and the final-population text in step with the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace GeneTracker
{
    public unsafe partial class SimulationParameters : Form
    {
        #region Pew pew
        // Variables
        public Vector* storedMaleDist;
        /// <summary>
        /// Form-owned copies of the founders' distributions. They are replaced in setSimulation and
        /// viewProcreationTable, freeing the old ones first, and getSimulation hands each new
        /// Simulation its own copy.
        /// </summary>
        public Vector* storedFemaleDist;
        private MenuStrip menuBar;
        private ToolStripMenuItem fileMenu;
        private ToolStripMenuItem editMenu;
        private ToolStripMenuItem helpMenu;
        private GroupBox groupBoxFounding;
        private GroupBox groupBoxSkew;
        private TextBox femaleCount;
        private Label label2;
        private TextBox maleCount;
        private Label label1;
        private CheckBox dynamicSexRatio;
        private TextBox growthRate;
        private CheckBox useGrowthRate;
        private GroupBox groupCrossover;
        private CheckBox enableCrossover;
        private Label label4;
        private TextBox crossoverSites;
        private Label label3;
        private Label label11;
        private Label maleMatingPercent;
        private Label label9;
        private TrackBar malesReproducing;
        private Label label8;
        private Label femaleCrossoverPercent;
        private Label label6;
        private Label label5;
        private TrackBar femaleCrossover;
        private Label label12;
        private Label label15;
        private Label femaleMatingPercent;
        private Label label13;
        private TrackBar femalesReproducing;
        private CheckBox heritableDominance;
        private Button viewProcreationTable;
        private RadioButton mateChoiceRandom;
        private GroupBox groupBoxChoice;
        private GroupBox groupBoxSim;
        private TextBox generations;
        private Label label16;
        private Button simulateButton;
        private ToolStripMenuItem fileNew;
        private ToolStripMenuItem fileOpen;
        private ProgressBar progressBar;
        private RadioButton mateChoiceDominance;
        private ToolStripMenuItem fileSave;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem helpHelp;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem helpAbout;
        private ToolStripMenuItem fileClose;
        private RadioButton distribEqual;
        private RadioButton distribTriangular;
        private Label label10;
        private TrackBar maleCrossover;
        private RadioButton distribRandom;
        private Label maleCrossoverPercent;
        private Label label18;
        private Label label19;
        private Label inheritedPercent;
        private Label label20;
        private Label label17;
        private TrackBar percentInherited;
        private Label finalPopulation;
        private Label label21;
        private GroupBox groupBoxDistrib;
        private RadioButton directlyInherited;
        private RadioButton reapplyDistribution;
        private GroupBox groupBoxInheritance;
        private HelpProvider help;
        private ToolTip toolTips;
        private Label label7;
        private Label sexRatioSkewPercent;
        private Label label22;
        private TrackBar sexRatioSkew;
        private Label label23;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        // Constructors
        public SimulationParameters(Simulation* sim)
        {
            // InitializeComponent has to run before setSimulation because setSimulation writes to
            // the controls. Both stored pointers are nulled before setSimulation frees and
            // replaces them.
            InitializeComponent();
            storedMaleDist = null;
            storedFemaleDist = null;
            this.setSimulation(sim);
        }

        public SimulationParameters()
        {
            InitializeComponent();
            storedMaleDist = null;
            storedFemaleDist = null;
        }


        // Methods

        public unsafe int getTextBoxInt( TextBox textBox) 
        {
            // The text is copied into an unmanaged ANSI buffer and passed as-is to Globals.atoi,
            // including any trailing "%" that updateFields adds.
            IntPtr intPointer = Marshal.StringToHGlobalAnsi(textBox.Text);
            int value = Globals.atoi((sbyte*)intPointer.ToPointer());
            // The buffer is released only after the parsed value has been read, since atoi works
            // on the unmanaged copy.
            Marshal.FreeHGlobal(intPointer);
            return value;
        }

        public unsafe float getTextBoxFloat( TextBox textBox) 
        {
            // This works like getTextBoxInt but parses through Globals.atof and narrows the double
            // result to float.
            IntPtr intPointer = Marshal.StringToHGlobalAnsi(textBox.Text);
            float value = (float)Globals.atof((sbyte*)intPointer.ToPointer());
            Marshal.FreeHGlobal(intPointer);
            return value;
        }
        //calculates % correctly from trackbar minimum 0 and max 100

        public float getTrackBarPercent(TrackBar trackBar)
        {
            // The value is read into a float so the division is not integer division. With a
            // minimum of 0 and a maximum of 100, a value of 40 gives 0.4.
            float value = trackBar.Value;
            return value / trackBar.Maximum;
        }

        public void setTrackBarPercent(TrackBar trackBar, float percent)
        {
            // The percent is rounded to the nearest tick, so 0.257 * 100 + 0.5 = 26.2 truncates to
            // 26. A percent outside 0 to 1 gives a value outside the track bar's range, and
            // TrackBar rejects it.
            trackBar.Value = (int)(trackBar.Maximum * percent + 0.5f);
        }

        /// <summary>
        /// The checks run in a fixed order. The first failing check shows its message box and
        /// returns true, so only one error is reported at a time. It returns false when every check
        /// passes.
        /// </summary>
        public unsafe bool errorsFound()
        {
            int count;
            float growth;
            // number of males must be between 1 and 500,000
            count = getTextBoxInt(maleCount);
            if (count < 1 || count > 500000)
            {
                MessageBox.Show("Male count must be an integer between 1 and 500,000.", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return true;
            }

            // number of females must be between 1 and 500,000
            count = getTextBoxInt(femaleCount);
            if (count < 1 || count > 500000)
            {
                MessageBox.Show("Female count must be an integer between 1 and 500,000.", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return true;
            }

            // number of generations must be between 2 and 10,000
            count = getTextBoxInt(generations);
            if (count < 2 || count > 10000)
            {
                MessageBox.Show("Generation count must be an integer between 2 and 10,000.", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return true;
            }

            // crossoverSites must be between 1 and 30,000
            count = getTextBoxInt(crossoverSites);
            if (count < 1 || count > 30000)
            {
                MessageBox.Show("Crossover sites must be an integer between 1 and 30,000.", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return true;
            }

            // check growth rate for overflow
            if (useGrowthRate.Checked)
            {
                // The growth rate is validated only while population growth is enabled. Otherwise
                // whatever text is in the box is not checked.
                growth = getTextBoxFloat(growthRate);
                if (growth < -100 || growth > 100)
                {
                    MessageBox.Show("Growth rate must be a value between -100% and +100%.\n\n(We recommend less than 5% growth rate for a generation count over 20.)", "Input Error", MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                    return true;
                }

                // make sure increments by growth percentage is possible
                growth = growth / 100 + 1;
                int maleNum = getTextBoxInt(maleCount);
                int femaleNum = getTextBoxInt(femaleCount);
                int numGens = getTextBoxInt(generations);
                // This replays the per-generation rounding on both counts. For example, 20 males
                // at 1.05 becomes (int)(21.5) = 21. A rate of -100 drives both counts to 0 without
                // an error.
                for (int i = 0; i < numGens; ++i)
                {
                    maleNum = (int)(maleNum * growth + 0.5f);
                    femaleNum = (int)(femaleNum * growth + 0.5f);
                    // overflow problems
                    if (maleNum < 0 || femaleNum < 0 || maleNum + femaleNum < 0)
                    {
                        MessageBox.Show("Your growth rate and/or generation count is too high.", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// This is the Leave handler for the count, generation and growth text boxes, and it simply
        /// forwards to updateFields.
        /// </summary>
        private void updateFields(object sender, EventArgs e)
        {
            updateFields();
        }

        /// <summary>
        /// Shows the growth rate as a percent and the final population size it gives.
        /// </summary>
        public void updateFields()
        {
            float growth = getTextBoxFloat(growthRate);
            // The box is rewritten with two decimals and a percent sign, so "5" becomes "5.00%".
            // Because of this, the growth text is parsed again later with the "%" still attached.
            growthRate.Text = growth.ToString("0.00", CultureInfo.InvariantCulture) + "%";
            // The label is visible only while growth is enabled (see
            // useGrowthRate_CheckedChanged), but it is recomputed on every call.
            finalPopulation.Text = Globals.finalPopulationText(getTextBoxInt(maleCount), getTextBoxInt(femaleCount), growth, getTextBoxInt(generations));
        }

        /// <summary>
        /// A new simulation from the fields, with copies of the stored distributions.
        /// </summary>
        public unsafe Simulation* getSimulation()
        {
            // The caller owns the returned Simulation. simulateButton_Click passes it to
            // SimulationResult, and fileSave_Click and viewProcreationTable_Click free it.
            Simulation* sim = Globals.Simulation_new();
            sim->maleCount = getTextBoxInt(maleCount);
            sim->femaleCount = getTextBoxInt(femaleCount);
            sim->generations = getTextBoxInt(generations);
            sim->useGrowthRate = useGrowthRate.Checked;
            sim->growthRate = getTextBoxFloat(growthRate);
            sim->dynamicSexRatio = dynamicSexRatio.Checked;
            sim->sexRatioSkew = getTrackBarPercent(sexRatioSkew);
            sim->enableCrossover = enableCrossover.Checked;
            sim->crossoverSites = getTextBoxInt(crossoverSites);
            sim->maleCrossover = getTrackBarPercent(maleCrossover);
            sim->femaleCrossover = getTrackBarPercent(femaleCrossover);
            sim->malesReproducing = getTrackBarPercent(malesReproducing);
            sim->femalesReproducing = getTrackBarPercent(femalesReproducing);
            // Any state other than matching dominance is treated as random mate choice.
            sim->mateChoice = mateChoiceDominance.Checked ? Globals.MATE_DOMINANCE : Globals.MATE_RANDOM;
            // Equal and random are tested first, so if no distribution radio button is checked the
            // result falls back to triangular.
            sim->distribution = distribEqual.Checked ? Globals.DISTRIB_EQUAL : distribRandom.Checked ? Globals.DISTRIB_RANDOM : Globals.DISTRIB_TRIANGULAR;
            sim->heritableDominance = heritableDominance.Checked;
            sim->percentInherited = getTrackBarPercent(percentInherited);
            sim->reapplyDistribution = reapplyDistribution.Checked;
            // The Simulation gets copies of the stored vectors rather than the vectors themselves,
            // so freeing the Simulation leaves the form's stored vectors in place.
            sim->maleDist = Globals.Vector_copy(storedMaleDist);
            sim->femaleDist = Globals.Vector_copy(storedFemaleDist);
            return sim;
        }

        /// <summary>
        /// Fills the fields from the simulation and stores copies of its distributions. No
        /// pointer to it is kept: callers free it.
        /// </summary>
        public unsafe void setSimulation(Simulation* sim)
        {
            maleCount.Text = sim->maleCount.ToString();
            femaleCount.Text = sim->femaleCount.ToString();
            generations.Text = sim->generations.ToString();
            useGrowthRate.Checked = sim->useGrowthRate;
            // The growth rate is written without a "%" sign, using the invariant culture;
            // updateFields below reformats it.
            growthRate.Text = sim->growthRate.ToString(CultureInfo.InvariantCulture);
            dynamicSexRatio.Checked = sim->dynamicSexRatio;
            setTrackBarPercent(sexRatioSkew, sim->sexRatioSkew);
            enableCrossover.Checked = sim->enableCrossover;
            crossoverSites.Text = sim->crossoverSites.ToString();
            setTrackBarPercent(maleCrossover, sim->maleCrossover);
            setTrackBarPercent(femaleCrossover, sim->femaleCrossover);
            setTrackBarPercent(malesReproducing, sim->malesReproducing);
            setTrackBarPercent(femalesReproducing, sim->femalesReproducing);
            // Both mate-choice buttons are set explicitly so that exactly one of them ends up
            // checked.
            mateChoiceDominance.Checked = sim->mateChoice == Globals.MATE_DOMINANCE;
            mateChoiceRandom.Checked = sim->mateChoice != Globals.MATE_DOMINANCE;
            // If the distribution matches none of the three constants, all three buttons are
            // cleared, and getSimulation would then read it as triangular.
            distribTriangular.Checked = sim->distribution == Globals.DISTRIB_TRIANGULAR;
            distribEqual.Checked = sim->distribution == Globals.DISTRIB_EQUAL;
            distribRandom.Checked = sim->distribution == Globals.DISTRIB_RANDOM;
            heritableDominance.Checked = sim->heritableDominance;
            setTrackBarPercent(percentInherited, sim->percentInherited);
            reapplyDistribution.Checked = sim->reapplyDistribution;
            directlyInherited.Checked = !sim->reapplyDistribution;
            // The previous stored vectors are released before being replaced by copies of the
            // simulation's vectors. The caller keeps ownership of sim and its vectors.
            Globals.Vector_free(storedMaleDist);
            Globals.Vector_free(storedFemaleDist);
            storedMaleDist = Globals.Vector_copy(sim->maleDist);
            storedFemaleDist = Globals.Vector_copy(sim->femaleDist);
            // This reformats the growth text with "%" and refreshes the final-population label for
            // the values just loaded.
            updateFields();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only components held in the designer container are disposed here.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimulationParameters));
            this.menuBar = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.fileNew = new System.Windows.Forms.ToolStripMenuItem();
            this.fileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.fileClose = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.fileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.editMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.helpHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.helpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxFounding = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.sexRatioSkewPercent = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.sexRatioSkew = new System.Windows.Forms.TrackBar();
            this.label23 = new System.Windows.Forms.Label();
            this.dynamicSexRatio = new System.Windows.Forms.CheckBox();
            this.growthRate = new System.Windows.Forms.TextBox();
            this.useGrowthRate = new System.Windows.Forms.CheckBox();
            this.femaleCount = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.maleCount = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.finalPopulation = new System.Windows.Forms.Label();
            this.groupBoxSkew = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.femaleMatingPercent = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.femalesReproducing = new System.Windows.Forms.TrackBar();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.maleMatingPercent = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.malesReproducing = new System.Windows.Forms.TrackBar();
            this.label8 = new System.Windows.Forms.Label();
            this.inheritedPercent = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.distribRandom = new System.Windows.Forms.RadioButton();
            this.label17 = new System.Windows.Forms.Label();
            this.distribEqual = new System.Windows.Forms.RadioButton();
            this.distribTriangular = new System.Windows.Forms.RadioButton();
            this.label21 = new System.Windows.Forms.Label();
            this.percentInherited = new System.Windows.Forms.TrackBar();
            this.heritableDominance = new System.Windows.Forms.CheckBox();
            this.viewProcreationTable = new System.Windows.Forms.Button();
            this.mateChoiceRandom = new System.Windows.Forms.RadioButton();
            this.groupCrossover = new System.Windows.Forms.GroupBox();
            this.maleCrossoverPercent = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.maleCrossover = new System.Windows.Forms.TrackBar();
            this.femaleCrossoverPercent = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.femaleCrossover = new System.Windows.Forms.TrackBar();
            this.label4 = new System.Windows.Forms.Label();
            this.crossoverSites = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.enableCrossover = new System.Windows.Forms.CheckBox();
            this.groupBoxChoice = new System.Windows.Forms.GroupBox();
            this.mateChoiceDominance = new System.Windows.Forms.RadioButton();
            this.groupBoxSim = new System.Windows.Forms.GroupBox();
            this.generations = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.simulateButton = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.groupBoxDistrib = new System.Windows.Forms.GroupBox();
            this.directlyInherited = new System.Windows.Forms.RadioButton();
            this.reapplyDistribution = new System.Windows.Forms.RadioButton();
            this.groupBoxInheritance = new System.Windows.Forms.GroupBox();
            this.help = new System.Windows.Forms.HelpProvider();
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.menuBar.SuspendLayout();
            this.groupBoxFounding.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sexRatioSkew)).BeginInit();
            this.groupBoxSkew.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.femalesReproducing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.malesReproducing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.percentInherited)).BeginInit();
            this.groupCrossover.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maleCrossover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.femaleCrossover)).BeginInit();
            this.groupBoxChoice.SuspendLayout();
            this.groupBoxSim.SuspendLayout();
            this.groupBoxDistrib.SuspendLayout();
            this.groupBoxInheritance.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuBar
            // 
            this.menuBar.BackColor = System.Drawing.Color.DodgerBlue;
            this.menuBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.editMenu,
            this.helpMenu});
            this.menuBar.Location = new System.Drawing.Point(0, 0);
            this.menuBar.Name = "menuBar";
            this.menuBar.Size = new System.Drawing.Size(581, 24);
            this.menuBar.TabIndex = 0;
            this.menuBar.Text = "menuStrip1";
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileNew,
            this.fileOpen,
            this.fileClose,
            this.toolStripSeparator1,
            this.fileSave});
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Size = new System.Drawing.Size(35, 20);
            this.fileMenu.Text = "&File";
            // 
            // fileNew
            // 
            this.fileNew.Name = "fileNew";
            this.fileNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.fileNew.Size = new System.Drawing.Size(217, 22);
            this.fileNew.Text = "&New Simulation";
            this.fileNew.Click += new System.EventHandler(this.fileNew_Click);
            // 
            // fileOpen
            // 
            this.fileOpen.Name = "fileOpen";
            this.fileOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.fileOpen.Size = new System.Drawing.Size(217, 22);
            this.fileOpen.Text = "&Open...";
            this.fileOpen.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
            // 
            // fileClose
            // 
            this.fileClose.Name = "fileClose";
            this.fileClose.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.fileClose.Size = new System.Drawing.Size(217, 22);
            this.fileClose.Text = "&Close";
            this.fileClose.Click += new System.EventHandler(this.fileClose_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(214, 6);
            // 
            // fileSave
            // 
            this.fileSave.Name = "fileSave";
            this.fileSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.fileSave.Size = new System.Drawing.Size(217, 22);
            this.fileSave.Text = "&Save Parameters...";
            this.fileSave.Click += new System.EventHandler(this.fileSave_Click);
            // 
            // editMenu
            // 
            this.editMenu.Enabled = false;
            this.editMenu.Name = "editMenu";
            this.editMenu.Size = new System.Drawing.Size(37, 20);
            this.editMenu.Text = "&Edit";
            // 
            // helpMenu
            // 
            this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpHelp,
            this.toolStripSeparator2,
            this.helpAbout});
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Size = new System.Drawing.Size(40, 20);
            this.helpMenu.Text = "&Help";
            // 
            // helpHelp
            // 
            this.helpHelp.Name = "helpHelp";
            this.helpHelp.ShortcutKeys = System.Windows.Forms.Keys.Insert;
            this.helpHelp.Size = new System.Drawing.Size(195, 22);
            this.helpHelp.Text = "Gene Tracker &Help";
            this.helpHelp.Click += new System.EventHandler(this.helpHelp_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(192, 6);
            // 
            // helpAbout
            // 
            this.helpAbout.Name = "helpAbout";
            this.helpAbout.Size = new System.Drawing.Size(195, 22);
            this.helpAbout.Text = "&About Gene Tracker";
            this.helpAbout.Click += new System.EventHandler(this.helpAbout_Click);
            // 
            // groupBoxFounding
            // 
            this.groupBoxFounding.BackColor = System.Drawing.Color.Silver;
            this.groupBoxFounding.Controls.Add(this.label7);
            this.groupBoxFounding.Controls.Add(this.sexRatioSkewPercent);
            this.groupBoxFounding.Controls.Add(this.label22);
            this.groupBoxFounding.Controls.Add(this.sexRatioSkew);
            this.groupBoxFounding.Controls.Add(this.label23);
            this.groupBoxFounding.Controls.Add(this.dynamicSexRatio);
            this.groupBoxFounding.Controls.Add(this.growthRate);
            this.groupBoxFounding.Controls.Add(this.useGrowthRate);
            this.groupBoxFounding.Controls.Add(this.femaleCount);
            this.groupBoxFounding.Controls.Add(this.label2);
            this.groupBoxFounding.Controls.Add(this.maleCount);
            this.groupBoxFounding.Controls.Add(this.label1);
            this.groupBoxFounding.Controls.Add(this.finalPopulation);
            this.groupBoxFounding.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxFounding.Location = new System.Drawing.Point(30, 40);
            this.groupBoxFounding.Name = "groupBoxFounding";
            this.groupBoxFounding.Size = new System.Drawing.Size(246, 201);
            this.groupBoxFounding.TabIndex = 0;
            this.groupBoxFounding.TabStop = false;
            this.groupBoxFounding.Text = "Founding Population";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(196, 179);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(33, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "100%";
            // 
            // sexRatioSkewPercent
            // 
            this.sexRatioSkewPercent.AutoSize = true;
            this.sexRatioSkewPercent.Location = new System.Drawing.Point(116, 134);
            this.sexRatioSkewPercent.Name = "sexRatioSkewPercent";
            this.sexRatioSkewPercent.Size = new System.Drawing.Size(27, 13);
            this.sexRatioSkewPercent.TabIndex = 13;
            this.sexRatioSkewPercent.Text = "80%";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(3, 179);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(21, 13);
            this.label22.TabIndex = 12;
            this.label22.Text = "0%";
            // 
            // sexRatioSkew
            // 
            this.sexRatioSkew.Enabled = false;
            this.help.SetHelpString(this.sexRatioSkew, "The chance that a highly dominant individual will have a male child (while preserv" +
                    "ing the initial sex ratio).");
            this.sexRatioSkew.Location = new System.Drawing.Point(6, 150);
            this.sexRatioSkew.Maximum = 100;
            this.sexRatioSkew.Name = "sexRatioSkew";
            this.help.SetShowHelp(this.sexRatioSkew, true);
            this.sexRatioSkew.Size = new System.Drawing.Size(229, 45);
            this.sexRatioSkew.TabIndex = 11;
            this.sexRatioSkew.TickFrequency = 10;
            this.toolTips.SetToolTip(this.sexRatioSkew, "The chance that a highly dominant individual will have a male child (while preserv" +
                    "ing the initial sex ratio).");
            this.sexRatioSkew.Value = 80;
            this.sexRatioSkew.Scroll += new System.EventHandler(this.sexRatioSkew_Scroll);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(3, 134);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(107, 13);
            this.label23.TabIndex = 10;
            this.label23.Text = "Effect of Dominance:";
            // 
            // dynamicSexRatio
            // 
            this.dynamicSexRatio.AutoSize = true;
            this.help.SetHelpString(this.dynamicSexRatio, "If checked, more dominant parents will be more likely to have male children.  Les" +
                    "s dominant parents will be forced to have female children to maintain the sex r" +
                    "atio.");
            this.dynamicSexRatio.Location = new System.Drawing.Point(9, 114);
            this.dynamicSexRatio.Name = "dynamicSexRatio";
            this.help.SetShowHelp(this.dynamicSexRatio, true);
            this.dynamicSexRatio.Size = new System.Drawing.Size(225, 17);
            this.dynamicSexRatio.TabIndex = 7;
            this.dynamicSexRatio.Text = "Dominant Individuals Produce More Males";
            this.toolTips.SetToolTip(this.dynamicSexRatio, "If checked, more dominant parents will be more likely to have male children.  Les" +
                    "s dominant parents will be forced to have female children to maintain the sex r" +
                    "atio.");
            this.dynamicSexRatio.UseVisualStyleBackColor = true;
            this.dynamicSexRatio.CheckedChanged += new System.EventHandler(this.useSexRatioSkew_CheckedChanged);
            // 
            // growthRate
            // 
            this.growthRate.Enabled = false;
            this.help.SetHelpString(this.growthRate, "The percent that the population will grow or shrink by for each generation.");
            this.growthRate.Location = new System.Drawing.Point(157, 59);
            this.growthRate.Name = "growthRate";
            this.help.SetShowHelp(this.growthRate, true);
            this.growthRate.Size = new System.Drawing.Size(71, 20);
            this.growthRate.TabIndex = 5;
            this.growthRate.Text = "0.00%";
            this.toolTips.SetToolTip(this.growthRate, "The percent that the population will grow or shrink by for each generation.");
            this.growthRate.Leave += new System.EventHandler(this.updateFields);
            // 
            // useGrowthRate
            // 
            this.useGrowthRate.AutoSize = true;
            this.help.SetHelpString(this.useGrowthRate, "Check this box to enable exponential population growth or decay.");
            this.useGrowthRate.Location = new System.Drawing.Point(9, 61);
            this.useGrowthRate.Name = "useGrowthRate";
            this.help.SetShowHelp(this.useGrowthRate, true);
            this.useGrowthRate.Size = new System.Drawing.Size(142, 17);
            this.useGrowthRate.TabIndex = 4;
            this.useGrowthRate.Text = "Population Growth Rate:";
            this.toolTips.SetToolTip(this.useGrowthRate, "Check this box to enable exponential population growth or decay.");
            this.useGrowthRate.UseVisualStyleBackColor = true;
            this.useGrowthRate.CheckedChanged += new System.EventHandler(this.useGrowthRate_CheckedChanged);
            // 
            // femaleCount
            // 
            this.help.SetHelpString(this.femaleCount, "The number of females in the founding population.");
            this.femaleCount.Location = new System.Drawing.Point(174, 22);
            this.femaleCount.Name = "femaleCount";
            this.help.SetShowHelp(this.femaleCount, true);
            this.femaleCount.Size = new System.Drawing.Size(54, 20);
            this.femaleCount.TabIndex = 3;
            this.femaleCount.Text = "20";
            this.toolTips.SetToolTip(this.femaleCount, "The number of females in the founding population.");
            this.femaleCount.Leave += new System.EventHandler(this.updateFields);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(119, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Females:";
            // 
            // maleCount
            // 
            this.help.SetHelpString(this.maleCount, "The number of males in the founding population.");
            this.maleCount.Location = new System.Drawing.Point(50, 22);
            this.maleCount.Name = "maleCount";
            this.help.SetShowHelp(this.maleCount, true);
            this.maleCount.Size = new System.Drawing.Size(54, 20);
            this.maleCount.TabIndex = 1;
            this.maleCount.Text = "20";
            this.toolTips.SetToolTip(this.maleCount, "The number of males in the founding population.");
            this.maleCount.Leave += new System.EventHandler(this.updateFields);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Males:";
            // 
            // finalPopulation
            // 
            this.finalPopulation.AutoSize = true;
            this.finalPopulation.Location = new System.Drawing.Point(31, 81);
            this.finalPopulation.Name = "finalPopulation";
            this.finalPopulation.Size = new System.Drawing.Size(137, 13);
            this.finalPopulation.TabIndex = 6;
            this.finalPopulation.Text = "Final population size will be ";
            this.finalPopulation.Visible = false;
            // 
            // groupBoxSkew
            // 
            this.groupBoxSkew.BackColor = System.Drawing.Color.Silver;
            this.groupBoxSkew.Controls.Add(this.label15);
            this.groupBoxSkew.Controls.Add(this.femaleMatingPercent);
            this.groupBoxSkew.Controls.Add(this.label13);
            this.groupBoxSkew.Controls.Add(this.femalesReproducing);
            this.groupBoxSkew.Controls.Add(this.label12);
            this.groupBoxSkew.Controls.Add(this.label11);
            this.groupBoxSkew.Controls.Add(this.maleMatingPercent);
            this.groupBoxSkew.Controls.Add(this.label9);
            this.groupBoxSkew.Controls.Add(this.malesReproducing);
            this.groupBoxSkew.Controls.Add(this.label8);
            this.groupBoxSkew.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxSkew.Location = new System.Drawing.Point(305, 40);
            this.groupBoxSkew.Name = "groupBoxSkew";
            this.groupBoxSkew.Size = new System.Drawing.Size(247, 196);
            this.groupBoxSkew.TabIndex = 3;
            this.groupBoxSkew.TabStop = false;
            this.groupBoxSkew.Text = "Skew in Mating";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(199, 163);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(33, 13);
            this.label15.TabIndex = 9;
            this.label15.Text = "100%";
            // 
            // femaleMatingPercent
            // 
            this.femaleMatingPercent.AutoSize = true;
            this.femaleMatingPercent.Location = new System.Drawing.Point(181, 118);
            this.femaleMatingPercent.Name = "femaleMatingPercent";
            this.femaleMatingPercent.Size = new System.Drawing.Size(27, 13);
            this.femaleMatingPercent.TabIndex = 8;
            this.femaleMatingPercent.Text = "80%";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 163);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(21, 13);
            this.label13.TabIndex = 7;
            this.label13.Text = "0%";
            // 
            // femalesReproducing
            // 
            this.help.SetHelpString(this.femalesReproducing, "The percentage of the females in each generation that will have children.");
            this.femalesReproducing.Location = new System.Drawing.Point(9, 134);
            this.femalesReproducing.Maximum = 100;
            this.femalesReproducing.Name = "femalesReproducing";
            this.help.SetShowHelp(this.femalesReproducing, true);
            this.femalesReproducing.Size = new System.Drawing.Size(229, 45);
            this.femalesReproducing.TabIndex = 6;
            this.femalesReproducing.TickFrequency = 10;
            this.toolTips.SetToolTip(this.femalesReproducing, "The percentage of the females in each generation that will have children.");
            this.femalesReproducing.Value = 80;
            this.femalesReproducing.Scroll += new System.EventHandler(this.femalesReproducing_Scroll);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 118);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(169, 13);
            this.label12.TabIndex = 5;
            this.label12.Text = "Female Reproduction Percentage:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(199, 69);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(33, 13);
            this.label11.TabIndex = 4;
            this.label11.Text = "100%";
            // 
            // maleMatingPercent
            // 
            this.maleMatingPercent.AutoSize = true;
            this.maleMatingPercent.Location = new System.Drawing.Point(170, 25);
            this.maleMatingPercent.Name = "maleMatingPercent";
            this.maleMatingPercent.Size = new System.Drawing.Size(27, 13);
            this.maleMatingPercent.TabIndex = 3;
            this.maleMatingPercent.Text = "40%";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 69);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(21, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "0%";
            // 
            // malesReproducing
            // 
            this.help.SetHelpString(this.malesReproducing, "The percentage of the males in each generation that will have children.");
            this.malesReproducing.Location = new System.Drawing.Point(9, 40);
            this.malesReproducing.Maximum = 100;
            this.malesReproducing.Name = "malesReproducing";
            this.help.SetShowHelp(this.malesReproducing, true);
            this.malesReproducing.Size = new System.Drawing.Size(229, 45);
            this.malesReproducing.TabIndex = 1;
            this.malesReproducing.TickFrequency = 10;
            this.toolTips.SetToolTip(this.malesReproducing, "The percentage of the males in each generation that will have children.");
            this.malesReproducing.Value = 40;
            this.malesReproducing.Scroll += new System.EventHandler(this.malesReproducing_Scroll);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(158, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Male Reproduction Percentage:";
            // 
            // inheritedPercent
            // 
            this.inheritedPercent.AutoSize = true;
            this.inheritedPercent.Location = new System.Drawing.Point(142, 20);
            this.inheritedPercent.Name = "inheritedPercent";
            this.inheritedPercent.Size = new System.Drawing.Size(33, 13);
            this.inheritedPercent.TabIndex = 1;
            this.inheritedPercent.Text = "100%";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(205, 61);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(33, 13);
            this.label20.TabIndex = 4;
            this.label20.Text = "100%";
            // 
            // distribRandom
            // 
            this.distribRandom.AutoSize = true;
            this.help.SetHelpString(this.distribRandom, "The number of children per parent will be assigned randomly.");
            this.distribRandom.Location = new System.Drawing.Point(12, 54);
            this.distribRandom.Name = "distribRandom";
            this.help.SetShowHelp(this.distribRandom, true);
            this.distribRandom.Size = new System.Drawing.Size(65, 17);
            this.distribRandom.TabIndex = 0;
            this.distribRandom.Tag = "distrib";
            this.distribRandom.Text = "Random";
            this.toolTips.SetToolTip(this.distribRandom, "The number of children per parent will be assigned randomly.");
            this.distribRandom.UseVisualStyleBackColor = true;
            this.distribRandom.CheckedChanged += new System.EventHandler(this.distribRandom_CheckedChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 61);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(21, 13);
            this.label17.TabIndex = 3;
            this.label17.Text = "0%";
            // 
            // distribEqual
            // 
            this.distribEqual.AutoSize = true;
            this.help.SetHelpString(this.distribEqual, "The number of children per parent will be assigned equally.");
            this.distribEqual.Location = new System.Drawing.Point(12, 39);
            this.distribEqual.Name = "distribEqual";
            this.help.SetShowHelp(this.distribEqual, true);
            this.distribEqual.Size = new System.Drawing.Size(52, 17);
            this.distribEqual.TabIndex = 0;
            this.distribEqual.Tag = "distrib";
            this.distribEqual.Text = "Equal";
            this.toolTips.SetToolTip(this.distribEqual, "The number of children per parent will be assigned equally.");
            this.distribEqual.UseVisualStyleBackColor = true;
            // 
            // distribTriangular
            // 
            this.distribTriangular.AutoSize = true;
            this.distribTriangular.Checked = true;
            this.help.SetHelpString(this.distribTriangular, "The number of children per parent will be assigned with a triangular distribution" +
                    ".");
            this.distribTriangular.Location = new System.Drawing.Point(12, 24);
            this.distribTriangular.Name = "distribTriangular";
            this.help.SetShowHelp(this.distribTriangular, true);
            this.distribTriangular.Size = new System.Drawing.Size(118, 17);
            this.distribTriangular.TabIndex = 0;
            this.distribTriangular.TabStop = true;
            this.distribTriangular.Tag = "distrib";
            this.distribTriangular.Text = "Linearly Decreasing";
            this.toolTips.SetToolTip(this.distribTriangular, "The number of children per parent will be assigned with a triangular distribution" +
                    ".");
            this.distribTriangular.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 85);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(100, 13);
            this.label21.TabIndex = 5;
            this.label21.Text = "Future Generations:";
            // 
            // percentInherited
            // 
            this.help.SetHelpString(this.percentInherited, "The percentage of dominance that is inherited.  The remaining part will be randoml" +
                    "y assigned.");
            this.percentInherited.Location = new System.Drawing.Point(9, 32);
            this.percentInherited.Maximum = 100;
            this.percentInherited.Name = "percentInherited";
            this.help.SetShowHelp(this.percentInherited, true);
            this.percentInherited.Size = new System.Drawing.Size(229, 45);
            this.percentInherited.TabIndex = 2;
            this.percentInherited.TickFrequency = 10;
            this.toolTips.SetToolTip(this.percentInherited, "The percentage of dominance that is inherited.  The remaining part will be randoml" +
                    "y assigned.");
            this.percentInherited.Value = 100;
            this.percentInherited.Scroll += new System.EventHandler(this.percentInherited_Scroll);
            // 
            // heritableDominance
            // 
            this.heritableDominance.AutoSize = true;
            this.heritableDominance.Checked = true;
            this.heritableDominance.CheckState = System.Windows.Forms.CheckState.Checked;
            this.help.SetHelpString(this.heritableDominance, "Check this to allow a child to inherit the dominance of their parents.");
            this.heritableDominance.Location = new System.Drawing.Point(9, 19);
            this.heritableDominance.Name = "heritableDominance";
            this.help.SetShowHelp(this.heritableDominance, true);
            this.heritableDominance.Size = new System.Drawing.Size(127, 17);
            this.heritableDominance.TabIndex = 0;
            this.heritableDominance.Text = "Dominance Inherited:";
            this.toolTips.SetToolTip(this.heritableDominance, "Check this to allow a child to inherit the dominance of their parents.");
            this.heritableDominance.UseVisualStyleBackColor = true;
            this.heritableDominance.CheckedChanged += new System.EventHandler(this.heritableDominance_CheckedChanged);
            // 
            // viewProcreationTable
            // 
            this.help.SetHelpString(this.viewProcreationTable, "This displays the number of children that will be assigned to each founder.");
            this.viewProcreationTable.Location = new System.Drawing.Point(111, 47);
            this.viewProcreationTable.Name = "viewProcreationTable";
            this.help.SetShowHelp(this.viewProcreationTable, true);
            this.viewProcreationTable.Size = new System.Drawing.Size(127, 28);
            this.viewProcreationTable.TabIndex = 1;
            this.viewProcreationTable.Text = "View Initial Distribution";
            this.toolTips.SetToolTip(this.viewProcreationTable, "This displays the number of children that will be assigned to each founder.");
            this.viewProcreationTable.UseVisualStyleBackColor = true;
            this.viewProcreationTable.Click += new System.EventHandler(this.viewProcreationTable_Click);
            // 
            // mateChoiceRandom
            // 
            this.mateChoiceRandom.AutoSize = true;
            this.mateChoiceRandom.Checked = true;
            this.help.SetHelpString(this.mateChoiceRandom, "Fathers and mothers are randomly paired for mating.");
            this.mateChoiceRandom.Location = new System.Drawing.Point(10, 19);
            this.mateChoiceRandom.Name = "mateChoiceRandom";
            this.help.SetShowHelp(this.mateChoiceRandom, true);
            this.mateChoiceRandom.Size = new System.Drawing.Size(65, 17);
            this.mateChoiceRandom.TabIndex = 0;
            this.mateChoiceRandom.TabStop = true;
            this.mateChoiceRandom.Text = "Random";
            this.toolTips.SetToolTip(this.mateChoiceRandom, "Fathers and mothers are randomly paired for mating.");
            this.mateChoiceRandom.UseVisualStyleBackColor = true;
            // 
            // groupCrossover
            // 
            this.groupCrossover.BackColor = System.Drawing.Color.Silver;
            this.groupCrossover.Controls.Add(this.maleCrossoverPercent);
            this.groupCrossover.Controls.Add(this.label18);
            this.groupCrossover.Controls.Add(this.label19);
            this.groupCrossover.Controls.Add(this.label10);
            this.groupCrossover.Controls.Add(this.maleCrossover);
            this.groupCrossover.Controls.Add(this.femaleCrossoverPercent);
            this.groupCrossover.Controls.Add(this.label6);
            this.groupCrossover.Controls.Add(this.label5);
            this.groupCrossover.Controls.Add(this.femaleCrossover);
            this.groupCrossover.Controls.Add(this.label4);
            this.groupCrossover.Controls.Add(this.crossoverSites);
            this.groupCrossover.Controls.Add(this.label3);
            this.groupCrossover.Controls.Add(this.enableCrossover);
            this.groupCrossover.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupCrossover.Location = new System.Drawing.Point(30, 247);
            this.groupCrossover.Name = "groupCrossover";
            this.groupCrossover.Size = new System.Drawing.Size(246, 223);
            this.groupCrossover.TabIndex = 1;
            this.groupCrossover.TabStop = false;
            this.groupCrossover.Text = "Crossover";
            // 
            // maleCrossoverPercent
            // 
            this.maleCrossoverPercent.AutoSize = true;
            this.maleCrossoverPercent.Location = new System.Drawing.Point(143, 83);
            this.maleCrossoverPercent.Name = "maleCrossoverPercent";
            this.maleCrossoverPercent.Size = new System.Drawing.Size(27, 13);
            this.maleCrossoverPercent.TabIndex = 12;
            this.maleCrossoverPercent.Text = "10%";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(202, 128);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(33, 13);
            this.label18.TabIndex = 13;
            this.label18.Text = "100%";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(3, 128);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(21, 13);
            this.label19.TabIndex = 11;
            this.label19.Text = "0%";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label10.Location = new System.Drawing.Point(3, 83);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(134, 13);
            this.label10.TabIndex = 9;
            this.label10.Text = "Male Crossover Probability:";
            // 
            // maleCrossover
            // 
            this.help.SetHelpString(this.maleCrossover, "Probability that a male will have crossover in his genes.");
            this.maleCrossover.Location = new System.Drawing.Point(6, 99);
            this.maleCrossover.Maximum = 100;
            this.maleCrossover.Name = "maleCrossover";
            this.help.SetShowHelp(this.maleCrossover, true);
            this.maleCrossover.Size = new System.Drawing.Size(229, 45);
            this.maleCrossover.TabIndex = 8;
            this.maleCrossover.TickFrequency = 10;
            this.toolTips.SetToolTip(this.maleCrossover, "Probability that a male will have crossover in his genes.");
            this.maleCrossover.Value = 10;
            this.maleCrossover.Scroll += new System.EventHandler(this.maleCrossover_Scroll);
            // 
            // femaleCrossoverPercent
            // 
            this.femaleCrossoverPercent.AutoSize = true;
            this.femaleCrossoverPercent.Location = new System.Drawing.Point(154, 155);
            this.femaleCrossoverPercent.Name = "femaleCrossoverPercent";
            this.femaleCrossoverPercent.Size = new System.Drawing.Size(27, 13);
            this.femaleCrossoverPercent.TabIndex = 6;
            this.femaleCrossoverPercent.Text = "25%";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(202, 200);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(33, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "100%";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 200);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(21, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "0%";
            // 
            // femaleCrossover
            // 
            this.help.SetHelpString(this.femaleCrossover, "Probability that a female will have crossover in her genes.");
            this.femaleCrossover.Location = new System.Drawing.Point(6, 171);
            this.femaleCrossover.Maximum = 100;
            this.femaleCrossover.Name = "femaleCrossover";
            this.help.SetShowHelp(this.femaleCrossover, true);
            this.femaleCrossover.Size = new System.Drawing.Size(229, 45);
            this.femaleCrossover.TabIndex = 4;
            this.femaleCrossover.TickFrequency = 10;
            this.toolTips.SetToolTip(this.femaleCrossover, "Probability that a female will have crossover in her genes.");
            this.femaleCrossover.Value = 25;
            this.femaleCrossover.Scroll += new System.EventHandler(this.femaleCrossover_Scroll);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(3, 155);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(145, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Female Crossover Probability:";
            // 
            // crossoverSites
            // 
            this.help.SetHelpString(this.crossoverSites, "Number of locations where crossover can occur.");
            this.crossoverSites.Location = new System.Drawing.Point(95, 44);
            this.crossoverSites.Name = "crossoverSites";
            this.help.SetShowHelp(this.crossoverSites, true);
            this.crossoverSites.Size = new System.Drawing.Size(56, 20);
            this.crossoverSites.TabIndex = 2;
            this.crossoverSites.Text = "1000";
            this.toolTips.SetToolTip(this.crossoverSites, "Number of locations where crossover can occur.");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Crossover Sites:";
            // 
            // enableCrossover
            // 
            this.enableCrossover.AutoSize = true;
            this.enableCrossover.Checked = true;
            this.enableCrossover.CheckState = System.Windows.Forms.CheckState.Checked;
            this.help.SetHelpString(this.enableCrossover, "Enable crossover of genetic material within a person\'s genes.");
            this.enableCrossover.Location = new System.Drawing.Point(9, 19);
            this.enableCrossover.Name = "enableCrossover";
            this.help.SetShowHelp(this.enableCrossover, true);
            this.enableCrossover.Size = new System.Drawing.Size(109, 17);
            this.enableCrossover.TabIndex = 0;
            this.enableCrossover.Text = "Enable Crossover";
            this.toolTips.SetToolTip(this.enableCrossover, "Enable crossover of genetic material within a person\'s genes.");
            this.enableCrossover.UseVisualStyleBackColor = true;
            this.enableCrossover.CheckedChanged += new System.EventHandler(this.enableCrossover_CheckedChanged);
            // 
            // groupBoxChoice
            // 
            this.groupBoxChoice.BackColor = System.Drawing.Color.Silver;
            this.groupBoxChoice.Controls.Add(this.mateChoiceDominance);
            this.groupBoxChoice.Controls.Add(this.mateChoiceRandom);
            this.groupBoxChoice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxChoice.Location = new System.Drawing.Point(29, 476);
            this.groupBoxChoice.Name = "groupBoxChoice";
            this.groupBoxChoice.Size = new System.Drawing.Size(247, 62);
            this.groupBoxChoice.TabIndex = 2;
            this.groupBoxChoice.TabStop = false;
            this.groupBoxChoice.Text = "Mate Choice";
            // 
            // mateChoiceDominance
            // 
            this.mateChoiceDominance.AutoSize = true;
            this.help.SetHelpString(this.mateChoiceDominance, "The most dominant males will mate with the most dominant females, and the least wi" +
                    "ll mate with the least.");
            this.mateChoiceDominance.Location = new System.Drawing.Point(10, 34);
            this.mateChoiceDominance.Name = "mateChoiceDominance";
            this.help.SetShowHelp(this.mateChoiceDominance, true);
            this.mateChoiceDominance.Size = new System.Drawing.Size(126, 17);
            this.mateChoiceDominance.TabIndex = 0;
            this.mateChoiceDominance.Text = "Matching Dominance";
            this.toolTips.SetToolTip(this.mateChoiceDominance, "The most dominant males will mate with the most dominant females, and the least wi" +
                    "ll mate with the least.");
            this.mateChoiceDominance.UseVisualStyleBackColor = true;
            // 
            // groupBoxSim
            // 
            this.groupBoxSim.BackColor = System.Drawing.Color.Silver;
            this.groupBoxSim.Controls.Add(this.generations);
            this.groupBoxSim.Controls.Add(this.label16);
            this.groupBoxSim.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxSim.Location = new System.Drawing.Point(305, 491);
            this.groupBoxSim.Name = "groupBoxSim";
            this.groupBoxSim.Size = new System.Drawing.Size(247, 47);
            this.groupBoxSim.TabIndex = 6;
            this.groupBoxSim.TabStop = false;
            this.groupBoxSim.Text = "Simulation";
            // 
            // generations
            // 
            this.help.SetHelpString(this.generations, "The number of generations to simulate.");
            this.generations.Location = new System.Drawing.Point(90, 16);
            this.generations.Name = "generations";
            this.help.SetShowHelp(this.generations, true);
            this.generations.Size = new System.Drawing.Size(109, 20);
            this.generations.TabIndex = 1;
            this.generations.Text = "100";
            this.toolTips.SetToolTip(this.generations, "The number of generations to simulate.");
            this.generations.Leave += new System.EventHandler(this.updateFields);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(17, 19);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(67, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "Generations:";
            // 
            // simulateButton
            // 
            this.simulateButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.simulateButton.BackColor = System.Drawing.Color.Silver;
            this.help.SetHelpString(this.simulateButton, "Begin the simulation, and show the results screen when the simulation is complete" +
                    ".");
            this.simulateButton.Location = new System.Drawing.Point(378, 555);
            this.simulateButton.Name = "simulateButton";
            this.help.SetShowHelp(this.simulateButton, true);
            this.simulateButton.Size = new System.Drawing.Size(174, 48);
            this.simulateButton.TabIndex = 8;
            this.simulateButton.Text = "Simulate";
            this.toolTips.SetToolTip(this.simulateButton, "Begin the simulation, and show the results screen when the simulation is complete" +
                    ".");
            this.simulateButton.UseVisualStyleBackColor = false;
            this.simulateButton.Click += new System.EventHandler(this.simulateButton_Click);
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.BackColor = System.Drawing.Color.DodgerBlue;
            this.progressBar.Location = new System.Drawing.Point(29, 554);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(330, 49);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 7;
            // 
            // groupBoxDistrib
            // 
            this.groupBoxDistrib.Controls.Add(this.viewProcreationTable);
            this.groupBoxDistrib.Controls.Add(this.distribRandom);
            this.groupBoxDistrib.Controls.Add(this.distribEqual);
            this.groupBoxDistrib.Controls.Add(this.distribTriangular);
            this.groupBoxDistrib.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxDistrib.Location = new System.Drawing.Point(305, 242);
            this.groupBoxDistrib.Name = "groupBoxDistrib";
            this.groupBoxDistrib.Size = new System.Drawing.Size(247, 88);
            this.groupBoxDistrib.TabIndex = 4;
            this.groupBoxDistrib.TabStop = false;
            this.groupBoxDistrib.Text = "Initial Dominance Distribution";
            // 
            // directlyInherited
            // 
            this.directlyInherited.AutoSize = true;
            this.help.SetHelpString(this.directlyInherited, "Use only the parents\' dominance (with no redistribution) to determine child domina" +
                    "nces.");
            this.directlyInherited.Location = new System.Drawing.Point(12, 117);
            this.directlyInherited.Name = "directlyInherited";
            this.help.SetShowHelp(this.directlyInherited, true);
            this.directlyInherited.Size = new System.Drawing.Size(161, 17);
            this.directlyInherited.TabIndex = 7;
            this.directlyInherited.Tag = "futureGen";
            this.directlyInherited.Text = "Directly Inherited Dominance";
            this.toolTips.SetToolTip(this.directlyInherited, "Use only the parents\' dominance (with no redistribution) to determine child domina" +
                    "nces.");
            this.directlyInherited.UseVisualStyleBackColor = true;
            // 
            // reapplyDistribution
            // 
            this.reapplyDistribution.AutoSize = true;
            this.reapplyDistribution.Checked = true;
            this.help.SetHelpString(this.reapplyDistribution, "Reapply the dominance distribution to each generation.");
            this.reapplyDistribution.Location = new System.Drawing.Point(12, 101);
            this.reapplyDistribution.Name = "reapplyDistribution";
            this.help.SetShowHelp(this.reapplyDistribution, true);
            this.reapplyDistribution.Size = new System.Drawing.Size(119, 17);
            this.reapplyDistribution.TabIndex = 6;
            this.reapplyDistribution.TabStop = true;
            this.reapplyDistribution.Tag = "futureGen";
            this.reapplyDistribution.Text = "Reapply Distribution";
            this.toolTips.SetToolTip(this.reapplyDistribution, "Reapply the dominance distribution to each generation.");
            this.reapplyDistribution.UseVisualStyleBackColor = true;
            // 
            // groupBoxInheritance
            // 
            this.groupBoxInheritance.Controls.Add(this.directlyInherited);
            this.groupBoxInheritance.Controls.Add(this.heritableDominance);
            this.groupBoxInheritance.Controls.Add(this.reapplyDistribution);
            this.groupBoxInheritance.Controls.Add(this.label21);
            this.groupBoxInheritance.Controls.Add(this.inheritedPercent);
            this.groupBoxInheritance.Controls.Add(this.label20);
            this.groupBoxInheritance.Controls.Add(this.label17);
            this.groupBoxInheritance.Controls.Add(this.percentInherited);
            this.groupBoxInheritance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxInheritance.Location = new System.Drawing.Point(305, 336);
            this.groupBoxInheritance.Name = "groupBoxInheritance";
            this.groupBoxInheritance.Size = new System.Drawing.Size(247, 142);
            this.groupBoxInheritance.TabIndex = 5;
            this.groupBoxInheritance.TabStop = false;
            this.groupBoxInheritance.Text = "Dominance Inheritance";
            // 
            // SimulationParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(581, 615);
            this.Controls.Add(this.simulateButton);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.groupBoxInheritance);
            this.Controls.Add(this.groupBoxDistrib);
            this.Controls.Add(this.groupBoxSim);
            this.Controls.Add(this.groupBoxChoice);
            this.Controls.Add(this.groupCrossover);
            this.Controls.Add(this.groupBoxSkew);
            this.Controls.Add(this.menuBar);
            this.Controls.Add(this.groupBoxFounding);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuBar;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(589, 649);
            this.MinimumSize = new System.Drawing.Size(589, 129);
            this.Name = "SimulationParameters";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Simulation Parameters";
            this.Load += new System.EventHandler(this.SimulationParameters_Load);
            this.menuBar.ResumeLayout(false);
            this.menuBar.PerformLayout();
            this.groupBoxFounding.ResumeLayout(false);
            this.groupBoxFounding.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sexRatioSkew)).EndInit();
            this.groupBoxSkew.ResumeLayout(false);
            this.groupBoxSkew.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.femalesReproducing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.malesReproducing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.percentInherited)).EndInit();
            this.groupCrossover.ResumeLayout(false);
            this.groupCrossover.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maleCrossover)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.femaleCrossover)).EndInit();
            this.groupBoxChoice.ResumeLayout(false);
            this.groupBoxChoice.PerformLayout();
            this.groupBoxSim.ResumeLayout(false);
            this.groupBoxSim.PerformLayout();
            this.groupBoxDistrib.ResumeLayout(false);
            this.groupBoxDistrib.PerformLayout();
            this.groupBoxInheritance.ResumeLayout(false);
            this.groupBoxInheritance.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Bunch o events

        private void label16_Click(object sender, EventArgs e)
        {
            // Opens a separate parameters window with the designer defaults, the same as File >
            // New.
            new SimulationParameters().Show();
        }

        private unsafe void loadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each selected file is opened in its own parameters window. A file that fails to load
            // shows an error, and the remaining files are still processed.
            OpenFileDialog browser = new OpenFileDialog();
            browser.Filter = "Gene Tracker Simulations (*.gt)|*.gt|All Files (*.*)|*.*";
            int i;
            sbyte* filename;
            Simulation* simPtr;
            IntPtr pointer;
            if (browser.ShowDialog() == DialogResult.OK && browser.FileNames.Length > 0)
            {
                for (i = 0; i < browser.FileNames.Length; ++i)
                {
                    pointer = Marshal.StringToHGlobalAnsi(browser.FileNames[i]);
                    filename =  (sbyte*)pointer.ToPointer();
                    // The file name is marshalled to an unmanaged ANSI string for Simulation_load,
                    // then freed as soon as the call returns.
                    simPtr = Globals.Simulation_load(filename);
                    Marshal.FreeHGlobal(pointer);
                    if (simPtr != null)
                    {
                        SimulationParameters window = new SimulationParameters(simPtr);
                        window.Show();
                        // The loaded simulation can be freed right away because the new window
                        // copied its fields and distributions in setSimulation.
                        Globals.Simulation_free(simPtr);
                    }
                    else
                        MessageBox.Show("Invalid file format:\n" + browser.FileNames[i],
                                "Couldn't Open File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private unsafe void simulateButton_Click(object sender, EventArgs e)
        {
            // Running is refused while any field fails validation.
            if (errorsFound())
                return;
            Simulation* simPtr = getSimulation();

            // Simulation_run receives the progress bar. Ownership of simPtr then passes to the
            // results window, and this parameters window closes.
            Globals.Simulation_run(simPtr, progressBar);
            new SimulationResult(simPtr).Show();
            Close();
        }

        private void SimulationParameters_Load(object sender, EventArgs e)
        {
            // Every percent label is refreshed from its track bar on Load. This matters because a
            // window built from a loaded simulation has its track bar values set in the
            // constructor, before Load, and without this the labels would keep their designer
            // text.
            malesReproducing_Scroll(sender, e);
            femalesReproducing_Scroll(sender, e);
            maleCrossover_Scroll(sender, e);
            femaleCrossover_Scroll(sender, e);
            percentInherited_Scroll(sender, e);
            sexRatioSkew_Scroll(sender, e);
        }

        private void useSexRatioSkew_CheckedChanged(object sender, EventArgs e)
        {
            // The skew slider is usable only while dynamic sex ratio is on; the designer starts it
            // disabled to match the unchecked box.
            sexRatioSkew.Enabled = dynamicSexRatio.Checked;
        }

        private void useGrowthRate_CheckedChanged(object sender, EventArgs e)
        {
            // Turning growth on or off also reformats the growth text and recomputes the final
            // population before the label is shown or hidden.
            growthRate.Enabled = useGrowthRate.Checked;
            updateFields(sender, e);
            finalPopulation.Visible = useGrowthRate.Checked;
        }

        private unsafe void fileSave_Click(object sender, EventArgs e)
        {
            // Validates and builds a fresh simulation from the current fields, the same way the
            // Simulate button does.
            if (errorsFound())
                return;
            // The Simulation is freed once it has been saved. The stored distributions survive
            // because getSimulation gave the Simulation copies.
            Simulation* simPtr = getSimulation();
            Globals.doFileSave(simPtr);
            Globals.Simulation_free(simPtr);
        }

        private void fileClose_Click(object sender, EventArgs e)
        {
            // Only this parameters window closes; any other windows stay open.
            Close();
        }

        private void fileNew_Click(object sender, EventArgs e)
        {
            // Opens another independent parameters window with default values.
            new SimulationParameters().Show();
        }

        private void enableCrossover_CheckedChanged(object sender, EventArgs e)
        {
            // All three crossover inputs follow the checkbox. Their values are still read by
            // getSimulation and validated by errorsFound while disabled.
            crossoverSites.Enabled = enableCrossover.Checked;
            maleCrossover.Enabled = enableCrossover.Checked;
            femaleCrossover.Enabled = enableCrossover.Checked;
        }

        private void heritableDominance_CheckedChanged(object sender, EventArgs e)
        {
            // Without heritable dominance, the inherited percentage and direct inheritance are
            // greyed out.
            percentInherited.Enabled = heritableDominance.Checked;
            directlyInherited.Enabled = heritableDominance.Checked;
            if (!heritableDominance.Checked)
            {
                // Selection is moved to reapplyDistribution so that the disabled directlyInherited
                // option cannot remain chosen, which would otherwise send reapplyDistribution =
                // false to the simulation.
                reapplyDistribution.Checked = true;
                directlyInherited.Checked = false;
            }
        }

        private void helpAbout_Click(object sender, EventArgs e)
        {
            new AboutBox().Show();
        }

        private void distribRandom_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void helpHelp_Click(object sender, EventArgs e)
        {
            // Help is handled entirely by Globals.doHelpHelp.
            Globals.doHelpHelp();
        }

        private unsafe void viewProcreationTable_Click(object sender, EventArgs e)
        {
            // Validation runs first because the founders are drawn from the current counts and
            // distribution settings.
            if (errorsFound())
                return;
            // The founders' dominance is drawn anew for the chosen distribution and stored, so
            // that the next run uses the values shown.
            Globals.Vector_free(storedMaleDist);
            Globals.Vector_free(storedFemaleDist);
            // The pointers are cleared so that getSimulation does not copy the distributions that
            // were just freed.
            storedMaleDist = null;
            storedFemaleDist = null;
            Simulation* simPtr = getSimulation();
            Globals.Simulation_founders(simPtr);
            // The form takes its own copies because simPtr is freed at the end of this handler.
            storedMaleDist = Globals.Vector_copy(simPtr->maleDist);
            storedFemaleDist = Globals.Vector_copy(simPtr->femaleDist);
            DebugView table = new DebugView(simPtr);
            table.Text = "Initial Distribution";
            table.Show();
            Globals.Simulation_free(simPtr);
        }

        private void sexRatioSkew_Scroll(object sender, EventArgs e)
        {
            // Each Scroll handler shows the raw track bar value followed by "%", so 80 is shown as
            // "80%". SimulationParameters_Load calls all of these handlers once.
            sexRatioSkewPercent.Text = sexRatioSkew.Value + "%";
        }

        private void malesReproducing_Scroll(object sender, EventArgs e)
        {
            maleMatingPercent.Text = malesReproducing.Value + "%";
        }

        private void femalesReproducing_Scroll(object sender, EventArgs e)
        {
            femaleMatingPercent.Text = femalesReproducing.Value + "%";
        }

        private void maleCrossover_Scroll(object sender, EventArgs e)
        {
            // The male crossover label follows the same pattern, e.g. a value of 10 shows as
            // "10%".
            maleCrossoverPercent.Text = maleCrossover.Value + "%";
        }

        private void femaleCrossover_Scroll(object sender, EventArgs e)
        {
            femaleCrossoverPercent.Text = femaleCrossover.Value + "%";
        }

        private void percentInherited_Scroll(object sender, EventArgs e)
        {
            // Shows the inherited-dominance percentage, e.g. "100%" at the track bar's default
            // maximum.
            inheritedPercent.Text = percentInherited.Value + "%";
        }
        #endregion

    }
}
#endregion
