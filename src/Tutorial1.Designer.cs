namespace GeneTracker
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	public partial class Tutorial1 : Form
	{
		public unsafe Tutorial1()
		{
			bool initialized = false;
			try
			{
				InitializeComponent();
				storedMaleDist = null;
				storedFemaleDist = null;
				initialized = true;
			}
			finally
			{
				if (!initialized)
				{
					base.Dispose(true);
				}
			}
		}

		public unsafe int getTextBoxInt(TextBox textBox)
		{
			IntPtr hglobal = Marshal.StringToHGlobalAnsi(textBox.Text);
			int result = Globals.atoi((sbyte*)hglobal.ToPointer());
			Marshal.FreeHGlobal(hglobal);
			return result;
		}

		public unsafe float getTextBoxFloat(TextBox textBox)
		{
			IntPtr hglobal = Marshal.StringToHGlobalAnsi(textBox.Text);
			float result = (float)Globals.atof((sbyte*)hglobal.ToPointer());
			Marshal.FreeHGlobal(hglobal);
			return result;
		}

		public float getTrackBarPercent(TrackBar trackBar)
		{
			return (float)trackBar.Value / trackBar.Maximum;
		}

		public void setTrackBarPercent(TrackBar trackBar, float percent)
		{
			trackBar.Value = (int)(trackBar.Maximum * (double)percent + 0.5);
		}

		public bool errorsFound()
		{
			int count = this.getTextBoxInt(this.maleCount);
			if (count >= 1 && count <= 500000)
			{
				count = this.getTextBoxInt(this.femaleCount);
				if (count >= 1 && count <= 500000)
				{
					count = this.getTextBoxInt(this.generations);
					if (count >= 2 && count <= 10000)
					{
						count = this.getTextBoxInt(this.crossoverSites);
						if (count >= 1 && count <= 30000)
						{
							if (this.useGrowthRate.Checked)
							{
								float growth = this.getTextBoxFloat(this.growthRate);
								if (growth < -100 || growth > 100)
								{
									MessageBox.Show("Growth rate must be a value between -100% and +100%.\n\n(We recommend less than 5% growth rate for a generation count over 20.)", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
									return true;
								}
								growth = (float)(growth / 100.0 + 1.0);
								int maleNum = this.getTextBoxInt(this.maleCount);
								int femaleNum = this.getTextBoxInt(this.femaleCount);
								count = this.getTextBoxInt(this.generations);
								for (int i = 0; i < count; i++)
								{
									maleNum = (int)((float)maleNum * (double)growth + 0.5);
									femaleNum = (int)((float)femaleNum * (double)growth + 0.5);
									if (maleNum < 0 || femaleNum < 0 || femaleNum + maleNum < 0)
									{
										MessageBox.Show("Your growth rate and/or generation count is too high.", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
										return true;
									}
								}
							}
							return false;
						}
						MessageBox.Show("Crossover sites must be an integer between 1 and 30,000.", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return true;
					}
					else
					{
						MessageBox.Show("Generation count must be an integer between 2 and 10,000.", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return true;
					}
				}
				else
				{
					MessageBox.Show("Female count must be an integer between 1 and 500,000.", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return true;
				}
			}
			MessageBox.Show("Male count must be an integer between 1 and 500,000.", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return true;
		}

		private void updateFields(object sender, EventArgs e)
		{
			this.updateFields();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Tutorial1));
			this.tabControler = new TabControl();
			this.FoundingTab = new TabPage();
			this.mrDna1 = new PictureBox();
			this.groupBoxSim = new GroupBox();
			this.label32 = new Label();
			this.generations = new TextBox();
			this.label16 = new Label();
			this.groupBoxFounding = new GroupBox();
			this.label40 = new Label();
			this.dynamicSexRatio = new CheckBox();
			this.label37 = new Label();
			this.sexRatioSkewPercent = new Label();
			this.label38 = new Label();
			this.sexRatioSkew = new TrackBar();
			this.label34 = new Label();
			this.label33 = new Label();
			this.label6 = new Label();
			this.label5 = new Label();
			this.growthRate = new TextBox();
			this.label3 = new Label();
			this.label1 = new Label();
			this.useGrowthRate = new CheckBox();
			this.label2 = new Label();
			this.finalPopulation = new Label();
			this.maleCount = new TextBox();
			this.femaleCount = new TextBox();
			this.button1 = new Button();
			this.CrossoverTab = new TabPage();
			this.mrDna2 = new PictureBox();
			this.groupBoxCrossover = new GroupBox();
			this.label14 = new Label();
			this.label13 = new Label();
			this.label12 = new Label();
			this.maleCrossoverPercent = new Label();
			this.label18 = new Label();
			this.label19 = new Label();
			this.label10 = new Label();
			this.maleCrossover = new TrackBar();
			this.femaleCrossoverPercent = new Label();
			this.label7 = new Label();
			this.label8 = new Label();
			this.femaleCrossover = new TrackBar();
			this.label9 = new Label();
			this.crossoverSites = new TextBox();
			this.label11 = new Label();
			this.enableCrossover = new CheckBox();
			this.button2 = new Button();
			this.MatingTab = new TabPage();
			this.mrDna3 = new PictureBox();
			this.groupBoxSkew = new GroupBox();
			this.label25 = new Label();
			this.label15 = new Label();
			this.femaleMatingPercent = new Label();
			this.label17 = new Label();
			this.femalesReproducing = new TrackBar();
			this.label20 = new Label();
			this.label21 = new Label();
			this.maleMatingPercent = new Label();
			this.label22 = new Label();
			this.malesReproducing = new TrackBar();
			this.label23 = new Label();
			this.groupBoxChoice = new GroupBox();
			this.label4 = new Label();
			this.label24 = new Label();
			this.mateChoiceDominance = new RadioButton();
			this.mateChoiceRandom = new RadioButton();
			this.button3 = new Button();
			this.DominanceTab = new TabPage();
			this.mrDna4 = new PictureBox();
			this.groupBoxInheritance = new GroupBox();
			this.label36 = new Label();
			this.label31 = new Label();
			this.label30 = new Label();
			this.directlyInherited = new RadioButton();
			this.heritableDominance = new CheckBox();
			this.reapplyDistribution = new RadioButton();
			this.label26 = new Label();
			this.inheritedPercent = new Label();
			this.label27 = new Label();
			this.label28 = new Label();
			this.percentInherited = new TrackBar();
			this.groupBoxDistrib = new GroupBox();
			this.label35 = new Label();
			this.label29 = new Label();
			this.viewProcreationTable = new Button();
			this.distribRandom = new RadioButton();
			this.distribEqual = new RadioButton();
			this.distribTriangular = new RadioButton();
			this.finishButton = new Button();
			this.tabControler.SuspendLayout();
			this.FoundingTab.SuspendLayout();
			((ISupportInitialize)this.mrDna1).BeginInit();
			this.groupBoxSim.SuspendLayout();
			this.groupBoxFounding.SuspendLayout();
			((ISupportInitialize)this.sexRatioSkew).BeginInit();
			this.CrossoverTab.SuspendLayout();
			((ISupportInitialize)this.mrDna2).BeginInit();
			this.groupBoxCrossover.SuspendLayout();
			((ISupportInitialize)this.maleCrossover).BeginInit();
			((ISupportInitialize)this.femaleCrossover).BeginInit();
			this.MatingTab.SuspendLayout();
			((ISupportInitialize)this.mrDna3).BeginInit();
			this.groupBoxSkew.SuspendLayout();
			((ISupportInitialize)this.femalesReproducing).BeginInit();
			((ISupportInitialize)this.malesReproducing).BeginInit();
			this.groupBoxChoice.SuspendLayout();
			this.DominanceTab.SuspendLayout();
			((ISupportInitialize)this.mrDna4).BeginInit();
			this.groupBoxInheritance.SuspendLayout();
			((ISupportInitialize)this.percentInherited).BeginInit();
			this.groupBoxDistrib.SuspendLayout();
			base.SuspendLayout();
			this.tabControler.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.tabControler.Controls.Add(this.FoundingTab);
			this.tabControler.Controls.Add(this.CrossoverTab);
			this.tabControler.Controls.Add(this.MatingTab);
			this.tabControler.Controls.Add(this.DominanceTab);
			this.tabControler.Location = new Point(0, 0);
			this.tabControler.Name = "tabControler";
			this.tabControler.SelectedIndex = 0;
			this.tabControler.Size = new Size(431, 529);
			this.tabControler.TabIndex = 1;
			this.FoundingTab.BackColor = System.Drawing.Color.Silver;
			this.FoundingTab.BackgroundImageLayout = ImageLayout.None;
			this.FoundingTab.Controls.Add(this.mrDna1);
			this.FoundingTab.Controls.Add(this.groupBoxSim);
			this.FoundingTab.Controls.Add(this.groupBoxFounding);
			this.FoundingTab.Controls.Add(this.button1);
			this.FoundingTab.Location = new Point(4, 22);
			this.FoundingTab.Name = "FoundingTab";
			this.FoundingTab.Padding = new System.Windows.Forms.Padding(3);
			this.FoundingTab.Size = new Size(423, 503);
			this.FoundingTab.TabIndex = 0;
			this.FoundingTab.Text = "Founding Population";
			this.mrDna1.Image = (Image)componentResourceManager.GetObject("mrDna1.Image");
			this.mrDna1.Location = new Point(8, 458);
			this.mrDna1.Name = "mrDna1";
			this.mrDna1.Size = new Size(26, 39);
			this.mrDna1.SizeMode = PictureBoxSizeMode.Zoom;
			this.mrDna1.TabIndex = 4;
			this.mrDna1.TabStop = false;
			this.mrDna1.Click += this.mrDna_Click;
			this.groupBoxSim.BackColor = System.Drawing.Color.Silver;
			this.groupBoxSim.Controls.Add(this.label32);
			this.groupBoxSim.Controls.Add(this.generations);
			this.groupBoxSim.Controls.Add(this.label16);
			this.groupBoxSim.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.groupBoxSim.Location = new Point(8, 344);
			this.groupBoxSim.Name = "groupBoxSim";
			this.groupBoxSim.Size = new Size(407, 105);
			this.groupBoxSim.TabIndex = 2;
			this.groupBoxSim.TabStop = false;
			this.groupBoxSim.Text = "Simulation";
			this.label32.AutoSize = true;
			this.label32.Location = new Point(6, 22);
			this.label32.Name = "label32";
			this.label32.Size = new Size(355, 26);
			this.label32.TabIndex = 0;
			this.label32.Text = "The number of generations defines how long the simulation will run. Result\r\ntrends will typically appear in less than 100 generations.";
			this.generations.Location = new Point(79, 60);
			this.generations.Name = "generations";
			this.generations.Size = new Size(109, 20);
			this.generations.TabIndex = 2;
			this.generations.Text = "100";
			this.generations.Leave += this.updateFields;
			this.label16.AutoSize = true;
			this.label16.Location = new Point(6, 63);
			this.label16.Name = "label16";
			this.label16.Size = new Size(67, 13);
			this.label16.TabIndex = 1;
			this.label16.Text = "Generations:";
			this.groupBoxFounding.BackColor = System.Drawing.Color.Silver;
			this.groupBoxFounding.Controls.Add(this.label40);
			this.groupBoxFounding.Controls.Add(this.dynamicSexRatio);
			this.groupBoxFounding.Controls.Add(this.label37);
			this.groupBoxFounding.Controls.Add(this.sexRatioSkewPercent);
			this.groupBoxFounding.Controls.Add(this.label38);
			this.groupBoxFounding.Controls.Add(this.sexRatioSkew);
			this.groupBoxFounding.Controls.Add(this.label34);
			this.groupBoxFounding.Controls.Add(this.label33);
			this.groupBoxFounding.Controls.Add(this.label6);
			this.groupBoxFounding.Controls.Add(this.label5);
			this.groupBoxFounding.Controls.Add(this.growthRate);
			this.groupBoxFounding.Controls.Add(this.label3);
			this.groupBoxFounding.Controls.Add(this.label1);
			this.groupBoxFounding.Controls.Add(this.useGrowthRate);
			this.groupBoxFounding.Controls.Add(this.label2);
			this.groupBoxFounding.Controls.Add(this.finalPopulation);
			this.groupBoxFounding.Controls.Add(this.maleCount);
			this.groupBoxFounding.Controls.Add(this.femaleCount);
			this.groupBoxFounding.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxFounding.Location = new Point(8, 6);
			this.groupBoxFounding.Name = "groupBoxFounding";
			this.groupBoxFounding.Size = new Size(407, 332);
			this.groupBoxFounding.TabIndex = 1;
			this.groupBoxFounding.TabStop = false;
			this.groupBoxFounding.Text = "Founding Population";
			this.label40.AutoSize = true;
			this.label40.Location = new Point(11, 267);
			this.label40.Name = "label40";
			this.label40.Size = new Size(107, 13);
			this.label40.TabIndex = 12;
			this.label40.Text = "Effect of Dominance:";
			this.dynamicSexRatio.AutoSize = true;
			this.dynamicSexRatio.Location = new Point(9, 247);
			this.dynamicSexRatio.Name = "dynamicSexRatio";
			this.dynamicSexRatio.Size = new Size(225, 17);
			this.dynamicSexRatio.TabIndex = 11;
			this.dynamicSexRatio.Text = "Dominant Individuals Produce More Males";
			this.dynamicSexRatio.UseVisualStyleBackColor = true;
			this.dynamicSexRatio.CheckedChanged += this.dynamicSexRatio_CheckedChanged;
			this.label37.AutoSize = true;
			this.label37.Location = new Point(199, 310);
			this.label37.Name = "label37";
			this.label37.Size = new Size(33, 13);
			this.label37.TabIndex = 16;
			this.label37.Text = "100%";
			this.sexRatioSkewPercent.AutoSize = true;
			this.sexRatioSkewPercent.Location = new Point(124, 267);
			this.sexRatioSkewPercent.Name = "sexRatioSkewPercent";
			this.sexRatioSkewPercent.Size = new Size(27, 13);
			this.sexRatioSkewPercent.TabIndex = 13;
			this.sexRatioSkewPercent.Text = "80%";
			this.label38.AutoSize = true;
			this.label38.Location = new Point(6, 310);
			this.label38.Name = "label38";
			this.label38.Size = new Size(21, 13);
			this.label38.TabIndex = 15;
			this.label38.Text = "0%";
			this.sexRatioSkew.Enabled = false;
			this.sexRatioSkew.Location = new Point(9, 281);
			this.sexRatioSkew.Maximum = 100;
			this.sexRatioSkew.Name = "sexRatioSkew";
			this.sexRatioSkew.Size = new Size(229, 45);
			this.sexRatioSkew.TabIndex = 14;
			this.sexRatioSkew.TickFrequency = 10;
			this.sexRatioSkew.Value = 80;
			this.sexRatioSkew.Scroll += this.sexRatioSkew_Scroll;
			this.label34.AutoSize = true;
			this.label34.Location = new Point(6, 105);
			this.label34.Name = "label34";
			this.label34.Size = new Size(360, 39);
			this.label34.TabIndex = 5;
			this.label34.Text = componentResourceManager.GetString("label34.Text");
			this.label33.AutoSize = true;
			this.label33.Location = new Point(6, 22);
			this.label33.Name = "label33";
			this.label33.Size = new Size(373, 39);
			this.label33.TabIndex = 0;
			this.label33.Text = "This section lets you define the number of founding males and females. These\r\nsizes will remain consistent throughout the simulation unless population growth\r\nis enabled below.";
			this.label6.AutoSize = true;
			this.label6.Location = new Point(6, 210);
			this.label6.Name = "label6";
			this.label6.Size = new Size(383, 26);
			this.label6.TabIndex = 10;
			this.label6.Text = "By default, child genders are randomly selected. Enable the option below to bias\r\ndominant individuals toward having more male children.";
			this.label5.AutoSize = true;
			this.label5.Location = new Point(6, 116);
			this.label5.Name = "label5";
			this.label5.Size = new Size(0, 13);
			this.label5.TabIndex = 11;
			this.growthRate.Enabled = false;
			this.growthRate.Location = new Point(150, 154);
			this.growthRate.Name = "growthRate";
			this.growthRate.Size = new Size(100, 20);
			this.growthRate.TabIndex = 7;
			this.growthRate.Text = "0.00%";
			this.growthRate.Leave += this.updateFields;
			this.label3.AutoSize = true;
			this.label3.Location = new Point(6, 30);
			this.label3.Name = "label3";
			this.label3.Size = new Size(0, 13);
			this.label3.TabIndex = 10;
			this.label1.AutoSize = true;
			this.label1.Location = new Point(6, 71);
			this.label1.Name = "label1";
			this.label1.Size = new Size(35, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Males";
			this.useGrowthRate.AutoSize = true;
			this.useGrowthRate.Location = new Point(9, 156);
			this.useGrowthRate.Name = "useGrowthRate";
			this.useGrowthRate.Size = new Size(139, 17);
			this.useGrowthRate.TabIndex = 6;
			this.useGrowthRate.Text = "Population Growth Rate";
			this.useGrowthRate.UseVisualStyleBackColor = true;
			this.useGrowthRate.CheckedChanged += this.useGrowthRate_CheckedChanged;
			this.label2.AutoSize = true;
			this.label2.Location = new Point(179, 71);
			this.label2.Name = "label2";
			this.label2.Size = new Size(46, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Females";
			this.finalPopulation.AutoSize = true;
			this.finalPopulation.Location = new Point(11, 177);
			this.finalPopulation.Name = "finalPopulation";
			this.finalPopulation.Size = new Size(137, 13);
			this.finalPopulation.TabIndex = 8;
			this.finalPopulation.Text = "Final population size will be ";
			this.maleCount.Location = new Point(47, 68);
			this.maleCount.Name = "maleCount";
			this.maleCount.Size = new Size(100, 20);
			this.maleCount.TabIndex = 2;
			this.maleCount.Text = "20";
			this.maleCount.Leave += this.updateFields;
			this.femaleCount.Location = new Point(231, 68);
			this.femaleCount.Name = "femaleCount";
			this.femaleCount.Size = new Size(100, 20);
			this.femaleCount.TabIndex = 4;
			this.femaleCount.Text = "20";
			this.femaleCount.Leave += this.updateFields;
			this.button1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.button1.Location = new Point(320, 455);
			this.button1.Name = "button1";
			this.button1.Size = new Size(95, 40);
			this.button1.TabIndex = 3;
			this.button1.Text = "Next Section";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += this.nextButton_Click;
			this.CrossoverTab.BackColor = System.Drawing.Color.Silver;
			this.CrossoverTab.Controls.Add(this.mrDna2);
			this.CrossoverTab.Controls.Add(this.groupBoxCrossover);
			this.CrossoverTab.Controls.Add(this.button2);
			this.CrossoverTab.Location = new Point(4, 22);
			this.CrossoverTab.Name = "CrossoverTab";
			this.CrossoverTab.Padding = new System.Windows.Forms.Padding(3);
			this.CrossoverTab.Size = new Size(423, 503);
			this.CrossoverTab.TabIndex = 1;
			this.CrossoverTab.Text = "Crossover";
			this.mrDna2.Image = (Image)componentResourceManager.GetObject("mrDna2.Image");
			this.mrDna2.Location = new Point(8, 458);
			this.mrDna2.Name = "mrDna2";
			this.mrDna2.Size = new Size(26, 39);
			this.mrDna2.SizeMode = PictureBoxSizeMode.Zoom;
			this.mrDna2.TabIndex = 5;
			this.mrDna2.TabStop = false;
			this.mrDna2.Click += this.mrDna_Click;
			this.groupBoxCrossover.BackColor = System.Drawing.Color.Silver;
			this.groupBoxCrossover.Controls.Add(this.label14);
			this.groupBoxCrossover.Controls.Add(this.label13);
			this.groupBoxCrossover.Controls.Add(this.label12);
			this.groupBoxCrossover.Controls.Add(this.maleCrossoverPercent);
			this.groupBoxCrossover.Controls.Add(this.label18);
			this.groupBoxCrossover.Controls.Add(this.label19);
			this.groupBoxCrossover.Controls.Add(this.label10);
			this.groupBoxCrossover.Controls.Add(this.maleCrossover);
			this.groupBoxCrossover.Controls.Add(this.femaleCrossoverPercent);
			this.groupBoxCrossover.Controls.Add(this.label7);
			this.groupBoxCrossover.Controls.Add(this.label8);
			this.groupBoxCrossover.Controls.Add(this.femaleCrossover);
			this.groupBoxCrossover.Controls.Add(this.label9);
			this.groupBoxCrossover.Controls.Add(this.crossoverSites);
			this.groupBoxCrossover.Controls.Add(this.label11);
			this.groupBoxCrossover.Controls.Add(this.enableCrossover);
			this.groupBoxCrossover.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxCrossover.Location = new Point(8, 6);
			this.groupBoxCrossover.Name = "groupBoxCrossover";
			this.groupBoxCrossover.Size = new Size(407, 443);
			this.groupBoxCrossover.TabIndex = 0;
			this.groupBoxCrossover.TabStop = false;
			this.groupBoxCrossover.Text = "Crossover";
			this.label14.AutoSize = true;
			this.label14.Location = new Point(6, 224);
			this.label14.Name = "label14";
			this.label14.Size = new Size(363, 39);
			this.label14.TabIndex = 5;
			this.label14.Text = "The male and female crossover probabilities define what percentage of new\r\nmales and females will perfom crossover. By default, females are more likely\r\nto have crossover occur in their genes.";
			this.label13.AutoSize = true;
			this.label13.Location = new Point(6, 118);
			this.label13.Name = "label13";
			this.label13.Size = new Size(368, 26);
			this.label13.TabIndex = 2;
			this.label13.Text = "The crossover sites define how many locations in which the chomosome can\r\nperform crossover. This is the total amount of gene information per person.";
			this.label12.AutoSize = true;
			this.label12.Location = new Point(7, 25);
			this.label12.Name = "label12";
			this.label12.Size = new Size(362, 26);
			this.label12.TabIndex = 0;
			this.label12.Text = "Enabling crossover will allow a person's left and right chromosome halves to\r\nswap information.";
			this.maleCrossoverPercent.AutoSize = true;
			this.maleCrossoverPercent.Location = new Point(146, 294);
			this.maleCrossoverPercent.Name = "maleCrossoverPercent";
			this.maleCrossoverPercent.Size = new Size(27, 13);
			this.maleCrossoverPercent.TabIndex = 7;
			this.maleCrossoverPercent.Text = "10%";
			this.label18.AutoSize = true;
			this.label18.Location = new Point(205, 339);
			this.label18.Name = "label18";
			this.label18.Size = new Size(33, 13);
			this.label18.TabIndex = 10;
			this.label18.Text = "100%";
			this.label19.AutoSize = true;
			this.label19.Location = new Point(6, 339);
			this.label19.Name = "label19";
			this.label19.Size = new Size(21, 13);
			this.label19.TabIndex = 9;
			this.label19.Text = "0%";
			this.label10.AutoSize = true;
			this.label10.ForeColor = SystemColors.ControlText;
			this.label10.Location = new Point(6, 294);
			this.label10.Name = "label10";
			this.label10.Size = new Size(134, 13);
			this.label10.TabIndex = 6;
			this.label10.Text = "Male Crossover Probability:";
			this.maleCrossover.Location = new Point(9, 310);
			this.maleCrossover.Maximum = 100;
			this.maleCrossover.Name = "maleCrossover";
			this.maleCrossover.Size = new Size(229, 45);
			this.maleCrossover.TabIndex = 8;
			this.maleCrossover.TickFrequency = 10;
			this.maleCrossover.Value = 10;
			this.maleCrossover.Scroll += this.maleCrossover_Scroll;
			this.femaleCrossoverPercent.AutoSize = true;
			this.femaleCrossoverPercent.Location = new Point(157, 355);
			this.femaleCrossoverPercent.Name = "femaleCrossoverPercent";
			this.femaleCrossoverPercent.Size = new Size(27, 13);
			this.femaleCrossoverPercent.TabIndex = 12;
			this.femaleCrossoverPercent.Text = "25%";
			this.label7.AutoSize = true;
			this.label7.Location = new Point(205, 400);
			this.label7.Name = "label7";
			this.label7.Size = new Size(33, 13);
			this.label7.TabIndex = 15;
			this.label7.Text = "100%";
			this.label8.AutoSize = true;
			this.label8.Location = new Point(6, 400);
			this.label8.Name = "label8";
			this.label8.Size = new Size(21, 13);
			this.label8.TabIndex = 14;
			this.label8.Text = "0%";
			this.femaleCrossover.Location = new Point(9, 371);
			this.femaleCrossover.Maximum = 100;
			this.femaleCrossover.Name = "femaleCrossover";
			this.femaleCrossover.Size = new Size(229, 45);
			this.femaleCrossover.TabIndex = 13;
			this.femaleCrossover.TickFrequency = 10;
			this.femaleCrossover.Value = 25;
			this.femaleCrossover.Scroll += this.femaleCrossover_Scroll;
			this.label9.AutoSize = true;
			this.label9.ForeColor = SystemColors.ControlText;
			this.label9.Location = new Point(6, 355);
			this.label9.Name = "label9";
			this.label9.Size = new Size(145, 13);
			this.label9.TabIndex = 11;
			this.label9.Text = "Female Crossover Probability:";
			this.crossoverSites.Location = new Point(95, 156);
			this.crossoverSites.Name = "crossoverSites";
			this.crossoverSites.Size = new Size(56, 20);
			this.crossoverSites.TabIndex = 4;
			this.crossoverSites.Text = "1000";
			this.label11.AutoSize = true;
			this.label11.Location = new Point(6, 159);
			this.label11.Name = "label11";
			this.label11.Size = new Size(83, 13);
			this.label11.TabIndex = 3;
			this.label11.Text = "Crossover Sites:";
			this.enableCrossover.AutoSize = true;
			this.enableCrossover.Checked = true;
			this.enableCrossover.CheckState = CheckState.Checked;
			this.enableCrossover.Location = new Point(9, 64);
			this.enableCrossover.Name = "enableCrossover";
			this.enableCrossover.Size = new Size(109, 17);
			this.enableCrossover.TabIndex = 1;
			this.enableCrossover.Text = "Enable Crossover";
			this.enableCrossover.UseVisualStyleBackColor = true;
			this.enableCrossover.CheckedChanged += this.enableCrossover_CheckedChanged;
			this.button2.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.button2.Location = new Point(320, 455);
			this.button2.Name = "button2";
			this.button2.Size = new Size(95, 40);
			this.button2.TabIndex = 1;
			this.button2.Text = "Next Section";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += this.nextButton_Click;
			this.MatingTab.BackColor = System.Drawing.Color.Silver;
			this.MatingTab.Controls.Add(this.mrDna3);
			this.MatingTab.Controls.Add(this.groupBoxSkew);
			this.MatingTab.Controls.Add(this.groupBoxChoice);
			this.MatingTab.Controls.Add(this.button3);
			this.MatingTab.Location = new Point(4, 22);
			this.MatingTab.Name = "MatingTab";
			this.MatingTab.Size = new Size(423, 503);
			this.MatingTab.TabIndex = 2;
			this.MatingTab.Text = "Mating";
			this.mrDna3.Image = (Image)componentResourceManager.GetObject("mrDna3.Image");
			this.mrDna3.Location = new Point(8, 458);
			this.mrDna3.Name = "mrDna3";
			this.mrDna3.Size = new Size(26, 39);
			this.mrDna3.SizeMode = PictureBoxSizeMode.Zoom;
			this.mrDna3.TabIndex = 5;
			this.mrDna3.TabStop = false;
			this.mrDna3.Click += this.mrDna_Click;
			this.groupBoxSkew.BackColor = System.Drawing.Color.Silver;
			this.groupBoxSkew.Controls.Add(this.label25);
			this.groupBoxSkew.Controls.Add(this.label15);
			this.groupBoxSkew.Controls.Add(this.femaleMatingPercent);
			this.groupBoxSkew.Controls.Add(this.label17);
			this.groupBoxSkew.Controls.Add(this.femalesReproducing);
			this.groupBoxSkew.Controls.Add(this.label20);
			this.groupBoxSkew.Controls.Add(this.label21);
			this.groupBoxSkew.Controls.Add(this.maleMatingPercent);
			this.groupBoxSkew.Controls.Add(this.label22);
			this.groupBoxSkew.Controls.Add(this.malesReproducing);
			this.groupBoxSkew.Controls.Add(this.label23);
			this.groupBoxSkew.ForeColor = SystemColors.ControlText;
			this.groupBoxSkew.Location = new Point(8, 190);
			this.groupBoxSkew.Name = "groupBoxSkew";
			this.groupBoxSkew.Size = new Size(407, 259);
			this.groupBoxSkew.TabIndex = 1;
			this.groupBoxSkew.TabStop = false;
			this.groupBoxSkew.Text = "Skew in Mating";
			this.label25.AutoSize = true;
			this.label25.Location = new Point(6, 29);
			this.label25.Name = "label25";
			this.label25.Size = new Size(383, 39);
			this.label25.TabIndex = 0;
			this.label25.Text = "The skew in mating defines what percentage of the males and females will have\r\nany children. By default, fewer males will be involved in mating than females, but\r\nyou can experiment with these values.";
			this.label15.AutoSize = true;
			this.label15.Location = new Point(199, 210);
			this.label15.Name = "label15";
			this.label15.Size = new Size(33, 13);
			this.label15.TabIndex = 10;
			this.label15.Text = "100%";
			this.femaleMatingPercent.AutoSize = true;
			this.femaleMatingPercent.Location = new Point(181, 165);
			this.femaleMatingPercent.Name = "femaleMatingPercent";
			this.femaleMatingPercent.Size = new Size(27, 13);
			this.femaleMatingPercent.TabIndex = 7;
			this.femaleMatingPercent.Text = "80%";
			this.label17.AutoSize = true;
			this.label17.Location = new Point(6, 210);
			this.label17.Name = "label17";
			this.label17.Size = new Size(21, 13);
			this.label17.TabIndex = 9;
			this.label17.Text = "0%";
			this.femalesReproducing.BackColor = System.Drawing.Color.Silver;
			this.femalesReproducing.Location = new Point(9, 181);
			this.femalesReproducing.Maximum = 100;
			this.femalesReproducing.Name = "femalesReproducing";
			this.femalesReproducing.Size = new Size(229, 45);
			this.femalesReproducing.TabIndex = 8;
			this.femalesReproducing.TickFrequency = 10;
			this.femalesReproducing.Value = 80;
			this.femalesReproducing.Scroll += this.femalesReproducing_Scroll;
			this.label20.AutoSize = true;
			this.label20.Location = new Point(6, 165);
			this.label20.Name = "label20";
			this.label20.Size = new Size(169, 13);
			this.label20.TabIndex = 6;
			this.label20.Text = "Female Reproduction Percentage:";
			this.label21.AutoSize = true;
			this.label21.Location = new Point(199, 136);
			this.label21.Name = "label21";
			this.label21.Size = new Size(33, 13);
			this.label21.TabIndex = 5;
			this.label21.Text = "100%";
			this.maleMatingPercent.AutoSize = true;
			this.maleMatingPercent.Location = new Point(170, 92);
			this.maleMatingPercent.Name = "maleMatingPercent";
			this.maleMatingPercent.Size = new Size(27, 13);
			this.maleMatingPercent.TabIndex = 2;
			this.maleMatingPercent.Text = "40%";
			this.label22.AutoSize = true;
			this.label22.Location = new Point(6, 136);
			this.label22.Name = "label22";
			this.label22.Size = new Size(21, 13);
			this.label22.TabIndex = 4;
			this.label22.Text = "0%";
			this.malesReproducing.BackColor = System.Drawing.Color.Silver;
			this.malesReproducing.Location = new Point(9, 107);
			this.malesReproducing.Maximum = 100;
			this.malesReproducing.Name = "malesReproducing";
			this.malesReproducing.Size = new Size(229, 45);
			this.malesReproducing.TabIndex = 3;
			this.malesReproducing.TickFrequency = 10;
			this.malesReproducing.Value = 40;
			this.malesReproducing.Scroll += this.malesReproducing_Scroll;
			this.label23.AutoSize = true;
			this.label23.Location = new Point(6, 91);
			this.label23.Name = "label23";
			this.label23.Size = new Size(158, 13);
			this.label23.TabIndex = 1;
			this.label23.Text = "Male Reproduction Percentage:";
			this.groupBoxChoice.BackColor = System.Drawing.Color.Silver;
			this.groupBoxChoice.Controls.Add(this.label4);
			this.groupBoxChoice.Controls.Add(this.label24);
			this.groupBoxChoice.Controls.Add(this.mateChoiceDominance);
			this.groupBoxChoice.Controls.Add(this.mateChoiceRandom);
			this.groupBoxChoice.ForeColor = SystemColors.ControlText;
			this.groupBoxChoice.Location = new Point(8, 3);
			this.groupBoxChoice.Name = "groupBoxChoice";
			this.groupBoxChoice.Size = new Size(407, 181);
			this.groupBoxChoice.TabIndex = 0;
			this.groupBoxChoice.TabStop = false;
			this.groupBoxChoice.Text = "Mate Choice";
			this.label4.AutoSize = true;
			this.label4.Location = new Point(6, 25);
			this.label4.Name = "label4";
			this.label4.Size = new Size(384, 52);
			this.label4.TabIndex = 0;
			this.label4.Text = componentResourceManager.GetString("label4.Text");
			this.label24.AutoSize = true;
			this.label24.Location = new Point(6, 25);
			this.label24.Name = "label24";
			this.label24.Size = new Size(0, 13);
			this.label24.TabIndex = 1;
			this.mateChoiceDominance.AutoSize = true;
			this.mateChoiceDominance.Location = new Point(9, 113);
			this.mateChoiceDominance.Name = "mateChoiceDominance";
			this.mateChoiceDominance.Size = new Size(126, 17);
			this.mateChoiceDominance.TabIndex = 2;
			this.mateChoiceDominance.Text = "Matching Dominance";
			this.mateChoiceDominance.UseVisualStyleBackColor = true;
			this.mateChoiceRandom.AutoSize = true;
			this.mateChoiceRandom.Checked = true;
			this.mateChoiceRandom.Location = new Point(9, 98);
			this.mateChoiceRandom.Name = "mateChoiceRandom";
			this.mateChoiceRandom.Size = new Size(65, 17);
			this.mateChoiceRandom.TabIndex = 1;
			this.mateChoiceRandom.TabStop = true;
			this.mateChoiceRandom.Text = "Random";
			this.mateChoiceRandom.UseVisualStyleBackColor = true;
			this.button3.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.button3.Location = new Point(320, 455);
			this.button3.Name = "button3";
			this.button3.Size = new Size(95, 40);
			this.button3.TabIndex = 0;
			this.button3.Text = "Next Section";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += this.nextButton_Click;
			this.DominanceTab.BackColor = System.Drawing.Color.Silver;
			this.DominanceTab.Controls.Add(this.mrDna4);
			this.DominanceTab.Controls.Add(this.groupBoxInheritance);
			this.DominanceTab.Controls.Add(this.groupBoxDistrib);
			this.DominanceTab.Controls.Add(this.finishButton);
			this.DominanceTab.Location = new Point(4, 22);
			this.DominanceTab.Name = "DominanceTab";
			this.DominanceTab.Size = new Size(423, 503);
			this.DominanceTab.TabIndex = 3;
			this.DominanceTab.Text = "Dominance";
			this.mrDna4.Image = (Image)componentResourceManager.GetObject("mrDna4.Image");
			this.mrDna4.Location = new Point(8, 458);
			this.mrDna4.Name = "mrDna4";
			this.mrDna4.Size = new Size(26, 39);
			this.mrDna4.SizeMode = PictureBoxSizeMode.Zoom;
			this.mrDna4.TabIndex = 5;
			this.mrDna4.TabStop = false;
			this.mrDna4.Click += this.mrDna_Click;
			this.groupBoxInheritance.BackColor = System.Drawing.Color.Silver;
			this.groupBoxInheritance.Controls.Add(this.label36);
			this.groupBoxInheritance.Controls.Add(this.label31);
			this.groupBoxInheritance.Controls.Add(this.label30);
			this.groupBoxInheritance.Controls.Add(this.directlyInherited);
			this.groupBoxInheritance.Controls.Add(this.heritableDominance);
			this.groupBoxInheritance.Controls.Add(this.reapplyDistribution);
			this.groupBoxInheritance.Controls.Add(this.label26);
			this.groupBoxInheritance.Controls.Add(this.inheritedPercent);
			this.groupBoxInheritance.Controls.Add(this.label27);
			this.groupBoxInheritance.Controls.Add(this.label28);
			this.groupBoxInheritance.Controls.Add(this.percentInherited);
			this.groupBoxInheritance.ForeColor = SystemColors.ControlText;
			this.groupBoxInheritance.Location = new Point(8, 172);
			this.groupBoxInheritance.Name = "groupBoxInheritance";
			this.groupBoxInheritance.Size = new Size(407, 277);
			this.groupBoxInheritance.TabIndex = 1;
			this.groupBoxInheritance.TabStop = false;
			this.groupBoxInheritance.Text = "Dominance Inheritance";
			this.label36.AutoSize = true;
			this.label36.Location = new Point(6, 23);
			this.label36.Name = "label36";
			this.label36.Size = new Size(384, 39);
			this.label36.TabIndex = 0;
			this.label36.Text = componentResourceManager.GetString("label36.Text");
			this.label31.AutoSize = true;
			this.label31.Location = new Point(6, 152);
			this.label31.Name = "label31";
			this.label31.Size = new Size(382, 39);
			this.label31.TabIndex = 6;
			this.label31.Text = componentResourceManager.GetString("label31.Text");
			this.label30.AutoSize = true;
			this.label30.Location = new Point(6, 16);
			this.label30.Name = "label30";
			this.label30.Size = new Size(0, 13);
			this.label30.TabIndex = 8;
			this.directlyInherited.AutoSize = true;
			this.directlyInherited.Location = new Point(9, 238);
			this.directlyInherited.Name = "directlyInherited";
			this.directlyInherited.Size = new Size(161, 17);
			this.directlyInherited.TabIndex = 9;
			this.directlyInherited.Tag = "futureGen";
			this.directlyInherited.Text = "Directly Inherited Dominance";
			this.directlyInherited.UseVisualStyleBackColor = true;
			this.heritableDominance.AutoSize = true;
			this.heritableDominance.Checked = true;
			this.heritableDominance.CheckState = CheckState.Checked;
			this.heritableDominance.Location = new Point(9, 82);
			this.heritableDominance.Name = "heritableDominance";
			this.heritableDominance.Size = new Size(127, 17);
			this.heritableDominance.TabIndex = 1;
			this.heritableDominance.Text = "Dominance Inherited:";
			this.heritableDominance.UseVisualStyleBackColor = true;
			this.heritableDominance.CheckedChanged += this.heritableDominance_CheckedChanged;
			this.reapplyDistribution.AutoSize = true;
			this.reapplyDistribution.Checked = true;
			this.reapplyDistribution.Location = new Point(9, 222);
			this.reapplyDistribution.Name = "reapplyDistribution";
			this.reapplyDistribution.Size = new Size(119, 17);
			this.reapplyDistribution.TabIndex = 8;
			this.reapplyDistribution.TabStop = true;
			this.reapplyDistribution.Tag = "futureGen";
			this.reapplyDistribution.Text = "Reapply Distribution";
			this.reapplyDistribution.UseVisualStyleBackColor = true;
			this.label26.AutoSize = true;
			this.label26.Location = new Point(6, 207);
			this.label26.Name = "label26";
			this.label26.Size = new Size(100, 13);
			this.label26.TabIndex = 7;
			this.label26.Text = "Future Generations:";
			this.inheritedPercent.AutoSize = true;
			this.inheritedPercent.Location = new Point(142, 83);
			this.inheritedPercent.Name = "inheritedPercent";
			this.inheritedPercent.Size = new Size(33, 13);
			this.inheritedPercent.TabIndex = 2;
			this.inheritedPercent.Text = "100%";
			this.label27.AutoSize = true;
			this.label27.Location = new Point(205, 124);
			this.label27.Name = "label27";
			this.label27.Size = new Size(33, 13);
			this.label27.TabIndex = 5;
			this.label27.Text = "100%";
			this.label28.AutoSize = true;
			this.label28.Location = new Point(6, 124);
			this.label28.Name = "label28";
			this.label28.Size = new Size(21, 13);
			this.label28.TabIndex = 4;
			this.label28.Text = "0%";
			this.percentInherited.Location = new Point(9, 95);
			this.percentInherited.Maximum = 100;
			this.percentInherited.Name = "percentInherited";
			this.percentInherited.Size = new Size(229, 45);
			this.percentInherited.TabIndex = 3;
			this.percentInherited.TickFrequency = 10;
			this.percentInherited.Value = 100;
			this.percentInherited.Scroll += this.percentInherited_Scroll;
			this.groupBoxDistrib.BackColor = System.Drawing.Color.Silver;
			this.groupBoxDistrib.Controls.Add(this.label35);
			this.groupBoxDistrib.Controls.Add(this.label29);
			this.groupBoxDistrib.Controls.Add(this.viewProcreationTable);
			this.groupBoxDistrib.Controls.Add(this.distribRandom);
			this.groupBoxDistrib.Controls.Add(this.distribEqual);
			this.groupBoxDistrib.Controls.Add(this.distribTriangular);
			this.groupBoxDistrib.ForeColor = SystemColors.ControlText;
			this.groupBoxDistrib.Location = new Point(8, 3);
			this.groupBoxDistrib.Name = "groupBoxDistrib";
			this.groupBoxDistrib.Size = new Size(407, 163);
			this.groupBoxDistrib.TabIndex = 0;
			this.groupBoxDistrib.TabStop = false;
			this.groupBoxDistrib.Text = "Initial Dominance Distribution";
			this.label35.AutoSize = true;
			this.label35.Location = new Point(6, 25);
			this.label35.Name = "label35";
			this.label35.Size = new Size(395, 65);
			this.label35.TabIndex = 0;
			this.label35.Text = componentResourceManager.GetString("label35.Text");
			this.label29.AutoSize = true;
			this.label29.Location = new Point(6, 19);
			this.label29.Name = "label29";
			this.label29.Size = new Size(0, 13);
			this.label29.TabIndex = 2;
			this.viewProcreationTable.Location = new Point(145, 110);
			this.viewProcreationTable.Name = "viewProcreationTable";
			this.viewProcreationTable.Size = new Size(127, 28);
			this.viewProcreationTable.TabIndex = 4;
			this.viewProcreationTable.Text = "View Initial Distribution";
			this.viewProcreationTable.UseVisualStyleBackColor = true;
			this.viewProcreationTable.Click += this.viewProcreationTable_Click;
			this.distribRandom.AutoSize = true;
			this.distribRandom.Location = new Point(9, 131);
			this.distribRandom.Name = "distribRandom";
			this.distribRandom.Size = new Size(65, 17);
			this.distribRandom.TabIndex = 3;
			this.distribRandom.Tag = "distrib";
			this.distribRandom.Text = "Random";
			this.distribRandom.UseVisualStyleBackColor = true;
			this.distribRandom.CheckedChanged += this.distribRandom_CheckedChanged;
			this.distribEqual.AutoSize = true;
			this.distribEqual.Location = new Point(9, 116);
			this.distribEqual.Name = "distribEqual";
			this.distribEqual.Size = new Size(52, 17);
			this.distribEqual.TabIndex = 2;
			this.distribEqual.Tag = "distrib";
			this.distribEqual.Text = "Equal";
			this.distribEqual.UseVisualStyleBackColor = true;
			this.distribTriangular.AutoSize = true;
			this.distribTriangular.Checked = true;
			this.distribTriangular.Location = new Point(9, 101);
			this.distribTriangular.Name = "distribTriangular";
			this.distribTriangular.Size = new Size(118, 17);
			this.distribTriangular.TabIndex = 1;
			this.distribTriangular.TabStop = true;
			this.distribTriangular.Tag = "distrib";
			this.distribTriangular.Text = "Linearly Decreasing";
			this.distribTriangular.UseVisualStyleBackColor = true;
			this.finishButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.finishButton.Location = new Point(320, 455);
			this.finishButton.Name = "finishButton";
			this.finishButton.Size = new Size(95, 40);
			this.finishButton.TabIndex = 2;
			this.finishButton.Text = "Finish";
			this.finishButton.UseVisualStyleBackColor = true;
			this.finishButton.Click += this.finishButton_Click;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Silver;
			base.ClientSize = new Size(431, 529);
			base.Controls.Add(this.tabControler);
			this.FormBorderStyle = FormBorderStyle.Fixed3D;
			this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "Tutorial1";
			this.Text = "Tutorial";
			this.KeyPreview = true;
			base.KeyDown += this.Tutorial1_KeyDown;
			this.tabControler.ResumeLayout(false);
			this.FoundingTab.ResumeLayout(false);
			((ISupportInitialize)this.mrDna1).EndInit();
			this.groupBoxSim.ResumeLayout(false);
			this.groupBoxSim.PerformLayout();
			this.groupBoxFounding.ResumeLayout(false);
			this.groupBoxFounding.PerformLayout();
			((ISupportInitialize)this.sexRatioSkew).EndInit();
			this.CrossoverTab.ResumeLayout(false);
			((ISupportInitialize)this.mrDna2).EndInit();
			this.groupBoxCrossover.ResumeLayout(false);
			this.groupBoxCrossover.PerformLayout();
			((ISupportInitialize)this.maleCrossover).EndInit();
			((ISupportInitialize)this.femaleCrossover).EndInit();
			this.MatingTab.ResumeLayout(false);
			((ISupportInitialize)this.mrDna3).EndInit();
			this.groupBoxSkew.ResumeLayout(false);
			this.groupBoxSkew.PerformLayout();
			((ISupportInitialize)this.femalesReproducing).EndInit();
			((ISupportInitialize)this.malesReproducing).EndInit();
			this.groupBoxChoice.ResumeLayout(false);
			this.groupBoxChoice.PerformLayout();
			this.DominanceTab.ResumeLayout(false);
			((ISupportInitialize)this.mrDna4).EndInit();
			this.groupBoxInheritance.ResumeLayout(false);
			this.groupBoxInheritance.PerformLayout();
			((ISupportInitialize)this.percentInherited).EndInit();
			this.groupBoxDistrib.ResumeLayout(false);
			this.groupBoxDistrib.PerformLayout();
			base.ResumeLayout(false);
		}

		private void useGrowthRate_CheckedChanged(object sender, EventArgs e)
		{
			this.growthRate.Enabled = this.useGrowthRate.Checked;
			this.updateFields(sender, e);
			this.finalPopulation.Visible = this.useGrowthRate.Checked;
		}

		private void useSexRatioSkew_CheckedChanged(object sender, EventArgs e)
		{
			this.sexRatioSkew.Enabled = this.dynamicSexRatio.Checked;
		}

		private void enableCrossover_CheckedChanged(object sender, EventArgs e)
		{
			this.crossoverSites.Enabled = this.enableCrossover.Checked;
			this.maleCrossover.Enabled = this.enableCrossover.Checked;
			this.femaleCrossover.Enabled = this.enableCrossover.Checked;
		}

		private void heritableDominance_CheckedChanged(object sender, EventArgs e)
		{
			this.percentInherited.Enabled = this.heritableDominance.Checked;
			this.directlyInherited.Enabled = this.heritableDominance.Checked;
			if (!this.heritableDominance.Checked)
			{
				this.reapplyDistribution.Checked = true;
				this.directlyInherited.Checked = false;
			}
		}

		private void distribRandom_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void nextButton_Click(object sender, EventArgs e)
		{
			this.tabControler.SelectedIndex = this.tabControler.SelectedIndex + 1;
		}

		private unsafe void finishButton_Click(object sender, EventArgs e)
		{
			Simulation* simulation = this.getSimulation();
			SimulationParameters simulationParameters;
			if (simulation != null)
			{
				simulationParameters = new SimulationParameters(simulation);
			}
			else
			{
				simulationParameters = new SimulationParameters();
			}
			simulationParameters.Show();
			Globals.Simulation_free(simulation);
			base.Close();
		}

		private void dynamicSexRatio_CheckedChanged(object sender, EventArgs e)
		{
			this.sexRatioSkew.Enabled = this.dynamicSexRatio.Checked;
		}

		private void mrDna_Click(object sender, EventArgs e)
		{
			new AboutBox().Show();
		}

		private void Tutorial1_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Insert)
			{
				Globals.doHelpHelp();
			}
		}

		public unsafe Vector* storedMaleDist;
		public unsafe Vector* storedFemaleDist;

		private TabControl tabControler;

		private TabPage FoundingTab;

		private Button button1;

		private TabPage CrossoverTab;

		private Button button2;

		private TabPage MatingTab;

		private Button button3;

		private TabPage DominanceTab;

		private Button finishButton;

		private Label label2;

		private Label label1;

		private Label finalPopulation;

		private TextBox growthRate;

		private TextBox femaleCount;

		private TextBox maleCount;

		private CheckBox useGrowthRate;

		private GroupBox groupBoxFounding;

		private Label label5;

		private Label label3;

		private Label label6;

		private GroupBox groupBoxCrossover;

		private Label maleCrossoverPercent;

		private Label label18;

		private Label label19;

		private Label label10;

		private TrackBar maleCrossover;

		private Label femaleCrossoverPercent;

		private Label label7;

		private Label label8;

		private TrackBar femaleCrossover;

		private Label label9;

		private TextBox crossoverSites;

		private Label label11;

		private CheckBox enableCrossover;

		private TextBox generations;

		private Label label16;

		private Label label12;

		private Label label14;

		private Label label13;

		private GroupBox groupBoxChoice;

		private RadioButton mateChoiceDominance;

		private RadioButton mateChoiceRandom;

		private GroupBox groupBoxSkew;

		private Label label15;

		private Label femaleMatingPercent;

		private Label label17;

		private TrackBar femalesReproducing;

		private Label label20;

		private Label label21;

		private Label maleMatingPercent;

		private Label label22;

		private TrackBar malesReproducing;

		private Label label23;

		private Label label24;

		private Label label25;

		private GroupBox groupBoxDistrib;

		private Button viewProcreationTable;

		private RadioButton distribRandom;

		private RadioButton distribEqual;

		private RadioButton distribTriangular;

		private GroupBox groupBoxInheritance;

		private RadioButton directlyInherited;

		private CheckBox heritableDominance;

		private RadioButton reapplyDistribution;

		private Label label26;

		private Label inheritedPercent;

		private Label label27;

		private Label label28;

		private TrackBar percentInherited;

		private Label label29;

		private Label label30;

		private Label label31;

		private Label label32;

		private GroupBox groupBoxSim;

		private Label label34;

		private Label label33;

		private Label label4;

		private Label label35;

		private Label label36;

		private Label label37;

		private Label sexRatioSkewPercent;

		private Label label38;

		private TrackBar sexRatioSkew;

		private Label label40;

		private CheckBox dynamicSexRatio;

		private PictureBox mrDna1;

		private PictureBox mrDna2;

		private PictureBox mrDna3;

		private PictureBox mrDna4;

		private Container components;
	}
}
