/*
 * Shows the results of a simulation reached through an unsafe pointer in a window of drop-down
 * boxes and a picture box. getOutput turns the chosen view's text into a number from 0 to 7, and
 * the other methods switch on that number. Picking a view enables the boxes and selects a default
 * generation and default people. A generation change refills the male and female lists through
 * generationChanged, and a person change passes through personChanged, which uses prevMale,
 * prevFemale and prevGender to skip redraws that would show nothing new. redrawGraphics sends each
 * view to a draw method that gathers numbers from Globals and hands them to gtg. setSimulation
 * must run before the window loads, and the simulation memory is released in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace GeneTracker {
	/// <summary>
	/// This class contains the data and methods for the graphical interface.
	/// </summary>
	public partial class SimulationResult : System.Windows.Forms.Form {
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Read as simulation[0]. Dispose passes it to Globals.Simulation_free whenever it is not
		/// null, so the memory lives only as long as this window.
		/// </summary>
		public unsafe Simulation *simulation; //pointer to simulation data
		/// <summary>
		/// Holds the index last handled by personChanged, with -1 for none, so that a selection
		/// equal to it causes no redraw.
		/// </summary>
		public int prevMale=-1; //set previous position in box for male
		public int prevFemale=-1; //set previou position in box for female
		/// <summary>
		/// Holds the generation whose people the male and female boxes now list. The value -1 makes
		/// the next generationChanged refill both boxes, even for index 0.
		/// </summary>
		public int prevGeneration; //set previous position in graph
		/// <summary>
		/// Set to 1 after views 6 and 7 draw a male and to 0 after they draw a female. Because it
		/// starts at 0, the first male picked in those views is always drawn.
		/// </summary>
		public int prevGender=0; //previous gender
		/// <summary>
		/// Only the pointer constructor creates this object, so a window built without a simulation
		/// has no gtg until one is assigned.
		/// </summary>
		public GeneTrackerGraphics gtg; //draws the graphs into the output image
		private System.Windows.Forms.MenuStrip menuBar;
		private System.Windows.Forms.ToolStripMenuItem fileMenu;
		private System.Windows.Forms.ToolStripMenuItem editMenu;
		private System.Windows.Forms.ToolStripMenuItem helpMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem fileExportImage;
		private System.Windows.Forms.TextBox helpText;
		private System.Windows.Forms.Label coordinates;
		private System.Windows.Forms.ToolStripMenuItem fileExportSpreadsheet;
		private System.Windows.Forms.ComboBox selectView;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox maleBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox femaleBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.PictureBox outputImage;
		private System.Windows.Forms.ComboBox generationBox;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox maleSpecialBox;
		private System.Windows.Forms.ComboBox femaleSpecialBox;
		private System.Windows.Forms.ToolStripMenuItem helpHelp;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem helpAbout;
		private System.Windows.Forms.ToolStripMenuItem fileNew;
		private System.Windows.Forms.ToolStripMenuItem fileNewClone;
		private System.Windows.Forms.ToolStripMenuItem fileOpen;
		private System.Windows.Forms.ToolStripMenuItem fileClose;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem fileSave;
		private System.Windows.Forms.HelpProvider help;
		private System.Windows.Forms.ToolTip toolTips;
		private System.ComponentModel.IContainer components;
		public unsafe SimulationResult(Simulation *sim) {
			//
			// Required for Windows Form Designer support
			//
			
			InitializeComponent();
			
			// setSimulation fills generationBox, so it has to come after InitializeComponent has
			// created that box.
			setSimulation(sim);//initializes simulation
			gtg = new GeneTrackerGraphics(outputImage); //creates a graphics object
		}
		
		//
		// EXPECTS THIS CLASS CALLS AN INITIALIZING METHOD (setSimulation)
		//
		public unsafe SimulationResult() {
			//
			// Required for Windows Form Designer support
			//
			
			InitializeComponent();

			//Note: a simulation must be set and the gtg object initialized before this class can run
			simulation = null;
			// The value -1 differs from every real box index, so the first selection of each box
			// counts as a change.
			prevMale = -1;
			prevFemale = -1;
			prevGeneration = -1;
		}
		
		/// <summary>
		/// Generates a number that describes the user's selection in the result viewer.
		/// </summary>
		/// <returns></returns>
		public int getOutput() { //returns a number for each kind of output
			// The number comes from the exact text of the view, not from its position in the list.
			// For example, list item 0, "Graph of Chromosome Data % in the Population", gives 3.
			// If no view is chosen yet, no text matches and the result stays 0.
			int output = 0; //0 for none

			if(selectView.Text.Equals("Browse Detailed Result Data")) {
				output=1; 
			} else if(selectView.Text.Equals("Graph of % of Population Having Chromosome")) {
				output=2;
			} else if(selectView.Text.Equals("Graph of Chromosome Data % in the Population")) {
				output=3;
			} else if(selectView.Text.Equals("Graph of Descendant Percentage")) {
				output=4;
			} else if(selectView.Text.Equals("Graph of Male/Female Ratio")) {
				output=5;
			} else if(selectView.Text.Equals("Chromosome View")) {
				output=6;
			} else if(selectView.Text.Equals("Chromosome Source Percentages")) {
				output=7;
			}
			return output;
		}
		
		/// <summary>
		/// Selects a generation via code.
		/// </summary>
		/// <param name="index"></param>
	 	public void generationSelect(int index) { //user did change genration box
	 		// Setting SelectedIndex raises generationBox_SelectedIndexChanged, which runs
	 		// generationChanged once already.
	 		if(generationBox.SelectedIndex != index) {
				generationBox.SelectedIndex = index;
			}
			// This call runs even when the index did not change. Selecting the current generation
			// therefore still picks default people and redraws. After a real change, this second
			// run finds prevGeneration equal and skips the refill.
			generationChanged();
		}

	 	/// <summary>
		/// Selects a male via code.
		/// </summary>
		/// <param name="index">The index number of the male selected.</param>
	 	public void maleSelect(int index) { //user did change male
	 		// Setting the index raises maleBox_SelectedIndexChanged, which clears maleSpecialBox
	 		// and calls personChanged first. The direct call below then finds prevMale equal and
	 		// does not draw a second time.
	 		if(maleBox.SelectedIndex != index) {
				maleBox.SelectedIndex = index;
			}
			personChanged(true);
		}

	 	/// <summary>
		/// Selects a female via code.
		/// </summary>
		/// <param name="index">The index of the female selected.</param>
	 	public void femaleSelect(int index) { //user did change female
	 		if(femaleBox.SelectedIndex != index) {
				femaleBox.SelectedIndex = index;
			}
			personChanged(false);
		}

	 	/// <summary>
		/// Something changed about one of the people - redraws graphics if the current view supports person view.
		/// </summary>
		/// <param name="genderIsMale">true if a male's data changed, false if a female's data changed</param>
	 	public void personChanged(bool genderIsMale) { //user did change male or female
			int output = getOutput();
			switch(output)
			{
				// Views 6 and 7 show one person. selectedPerson prefers a selected male, so a
				// female can be shown only if the male box is cleared.
				case 6:
				case 7:
					if(genderIsMale)
					{
						femaleBox.SelectedIndex = -1;
						// Here a male is drawn if the last person drawn was a female or if the
						// index is new. Example: male 2 is shown, then female 3 is picked, then
						// male 2 again. The last pick redraws even though prevMale is still 1,
						// because prevGender is 0.
						if(prevGender == 0 || maleBox.SelectedIndex != prevMale)
						{
							prevMale = maleBox.SelectedIndex;
							prevGender = 1;
							redrawGraphics();
						}
					}
					else
					{
						maleBox.SelectedIndex = -1;
						if(prevGender != 0 || femaleBox.SelectedIndex != prevFemale)
						{
							prevFemale = femaleBox.SelectedIndex;
							prevGender = 0;
							redrawGraphics();
						}
					}
					break;
				// The graph views can show both people at once, so only a new index for the same
				// sex needs a redraw.
				default:
					if(genderIsMale)
					{
						if(maleBox.SelectedIndex != prevMale)
						{
							prevMale = maleBox.SelectedIndex;
							redrawGraphics();
						}
					}
					else
					{
						if(femaleBox.SelectedIndex != prevFemale)
						{
							prevFemale = femaleBox.SelectedIndex;
							redrawGraphics();
						}
					}
					break;
			}
		}

	 	/// <summary>
		/// Redraws the graphics.  You should call this method if something has changed.
		/// </summary>
	 	public void redrawGraphics() {
	 		//redraw only if there's something to draw and a place to draw it
	 		if(outputImage.Width != 0 && outputImage.Height != 0) { //make sure there's a valid image box
	 			//start drawing and show a progress window
		 		int output = getOutput();
		 		// Update paints the status window at once, before the drawing below keeps the
		 		// thread busy. Views 0 and 1 reach the default case, so they only open and close
		 		// this window.
		 		StatusMiniWindow drawing = new StatusMiniWindow("Drawing Graphics..."); //this will show you how far the drawing is getting
				drawing.Show();
				drawing.Update();
				
				switch(output)
				{
					case 2:
						drawGeneSpreadGraph();
						break;
					case 3:
						drawGeneInfoGraph();
						break;
					case 4:
						drawDescendantGraph();
						break;
					case 5:
						drawSexRatioGraph();
						break;
					case 6:
						drawChromosome();
						break;
					case 7:
						drawFounderPercents();
						break;
					default:
						break;
				}
				
				drawing.Close(); //close the progress window
			}
		}

	 	/// <summary>
		/// Selects the default (first) generation.  This method should be called after a view is selected.
		/// </summary>
		unsafe public void selectDefaultGeneration() { //this method will select the default generation for each page
			int output = getOutput();
			switch(output)
			{
				// Views 6 and 7 start at the newest generation. Box labels are 1-based, so with
				// lastBuiltGeneration 10 this selects index 9, labelled "10".
				case 6:
					if(generationBox.SelectedIndex != simulation[0].lastBuiltGeneration-1)
					{
						generationSelect(simulation[0].lastBuiltGeneration-1);
					}
					break;
				case 7:
					if(generationBox.SelectedIndex != simulation[0].lastBuiltGeneration-1)
					{
						generationSelect(simulation[0].lastBuiltGeneration-1);
					}
					break;
				default:
					if(generationBox.SelectedIndex != 0)
					{
						generationSelect(0);
					}
					break;
			}
			// This runs even when the generation was already selected and no refill took place.
			selectDefaultPeople();
		}

		/// <summary>
		/// Sets the simulation to show (freed when this window is disposed) and lists its built generations.
		/// </summary>
		public unsafe void setSimulation(Simulation *sim) {
			simulation = sim;
			prevGeneration = -1; //no generation's people are listed yet
			// Items run from "1" to lastBuiltGeneration, so box index g stands for generation g.
			// When lastBuiltGeneration is 0, the box stays empty.
			generationBox.Items.Clear();
			for(int g = 0; g < sim[0].lastBuiltGeneration; ++g) {
				generationBox.Items.Add((g + 1).ToString());
			}
		}

		/// <summary>
		/// Lists the people of the selected generation in the male and female boxes and redraws.
		/// </summary>
		public unsafe void generationChanged() {
			// The boxes are refilled only for another generation, so the direct call that
			// follows a change keeps the people selected by the first.
			if(generationBox.SelectedIndex != prevGeneration) {
				prevGeneration = generationBox.SelectedIndex;
				// The caller must make sure SelectedIndex is not -1.
				// generationBox_SelectedIndexChanged checks this, and generationSelect passes its
				// index straight through.
				Generation *gen = &simulation[0].generation[prevGeneration];
				maleBox.Items.Clear();
				femaleBox.Items.Clear();
				// The labels are 1-based, so box index i is the person at index i of the
				// generation's male or female array.
				for(int i = 0; i < gen[0].maleCount; ++i) {
					maleBox.Items.Add((i + 1).ToString());
				}
				for(int i = 0; i < gen[0].femaleCount; ++i) {
					femaleBox.Items.Add((i + 1).ToString());
				}
			}
			selectDefaultPeople();
			redrawGraphics();
		}

		/// <summary>
		/// Selects the first male and the first female where none is selected.  Views 6 and 7 show one person, so there
		/// a male is selected only where no female is.
		/// </summary>
		public void selectDefaultPeople() {
			bool onePerson = getOutput() >= 6;
			// Example: in view 6 with female 2 selected and no male, neither branch acts. With
			// nobody selected, male 0 is chosen. In views 6 and 7 a female is never chosen here.
			if(maleBox.SelectedIndex < 0 && !(onePerson && femaleBox.SelectedIndex >= 0)) {
				maleSelect(0);
			}
			if(femaleBox.SelectedIndex < 0 && !onePerson) {
				femaleSelect(0);
			}
		}

		/// <summary>
		/// The founder ids of the selected male and female, who are founders in the views that cover every generation.
		/// </summary>
		private unsafe int[] selectedFounders() {
			List<int> founders = new List<int>();
			// Founder ids list the males first and then the females. With maleCount 5, female
			// index 2 gets id 7. These ids index the share arrays, which hold maleCount +
			// femaleCount entries.
			if(maleBox.SelectedIndex >= 0) {
				founders.Add(maleBox.SelectedIndex);
			}
			if(femaleBox.SelectedIndex >= 0) {
				founders.Add(simulation[0].maleCount + femaleBox.SelectedIndex);
			}
			return founders.ToArray();
		}

		private unsafe string[] founderNames(int[] founders) {
			string[] names = new string[founders.Length];
			for(int i = 0; i < founders.Length; ++i) {
				// names[i] belongs to founders[i], so the names stay in the same order as the
				// series and colours built from the same array.
				names[i] = Globals.Simulation_founderName(simulation, founders[i]);
			}
			return names;
		}

		private unsafe Color[] founderColors(int[] founders) {
			Color[] colors = new Color[founders.Length];
			for(int i = 0; i < founders.Length; ++i) {
				// Each colour depends on the founder id and the total number of founders, so one
				// founder gets the same colour in every view.
				colors[i] = GeneTrackerGraphics.founderColor(founders[i], simulation[0].maleCount + simulation[0].femaleCount);
			}
			return colors;
		}

		/// <summary>
		/// The selected person of the selected generation, or null.
		/// </summary>
		private unsafe Person *selectedPerson() {
			// This points into the simulation memory, so it is valid only until Dispose frees that
			// memory.
			Generation *gen = &simulation[0].generation[generationBox.SelectedIndex];
			if(maleBox.SelectedIndex >= 0) {
				// A selected male wins over a selected female. personChanged clears the other box
				// in views 6 and 7 so that this order picks the right person.
				return &gen[0].males[maleBox.SelectedIndex];
			}
			return femaleBox.SelectedIndex >= 0 ? &gen[0].females[femaleBox.SelectedIndex] : null;
		}

		/// <summary>
		/// Draws the gene spread (or gene info) of the selected founders over every generation, a line each.
		/// </summary>
		private unsafe void drawFounderGraph(string title, bool spread) {
			int[] founders = selectedFounders();
			// Both arrays are indexed by founder id and are reused for every generation.
			double[] spreadShares = new double[simulation[0].maleCount + simulation[0].femaleCount];
			double[] infoShares = new double[spreadShares.Length];
			double[][] series = new double[founders.Length][];
			for(int s = 0; s < founders.Length; ++s) {
				series[s] = new double[simulation[0].lastBuiltGeneration];
			}
			for(int g = 0; g < simulation[0].lastBuiltGeneration; ++g) {
				Globals.Generation_founderShares(simulation, g, spreadShares, infoShares);
				for(int s = 0; s < founders.Length; ++s) {
					// Example: with male 0 and the female with id 7 selected over 10 generations,
					// series is 2 by 10, and series[1][3] is founder 7's share in generation 4.
					series[s][g] = (spread ? spreadShares : infoShares)[founders[s]];
				}
			}
			gtg.drawGraph(title, 0, series, founderColors(founders), founderNames(founders), false);
		}

		public void drawGeneSpreadGraph() {
			drawFounderGraph("% of the population having genes from the founders", true);
		}

		public void drawGeneInfoGraph() {
			drawFounderGraph("% of the gene data from the founders", false);
		}

		/// <summary>
		/// Draws the percent of each later generation that descends from the selected male and female.
		/// </summary>
		public unsafe void drawDescendantGraph() {
			// Unlike the founder graphs, this one starts from whichever generation is selected,
			// and the series come from the people selected in that generation.
			int g = generationBox.SelectedIndex;
			List<double[]> series = new List<double[]>();
			List<string> names = new List<string>();
			List<Color> colors = new List<Color>();
			// If neither box has a selection, the graph gets empty arrays.
			if(maleBox.SelectedIndex >= 0) {
				series.Add(Globals.Simulation_descendants(simulation, g, true, maleBox.SelectedIndex));
				names.Add("Male " + (maleBox.SelectedIndex + 1));
				colors.Add(Color.Blue);
			}
			if(femaleBox.SelectedIndex >= 0) {
				series.Add(Globals.Simulation_descendants(simulation, g, false, femaleBox.SelectedIndex));
				names.Add("Female " + (femaleBox.SelectedIndex + 1));
				colors.Add(Color.Red);
			}
			gtg.drawGraph("% of each generation descended from the selected people of generation " + (g + 1), g + 1,
				series.ToArray(), colors.ToArray(), names.ToArray(), false);
		}

		/// <summary>
		/// Draws each generation's share of gene data from male and from female founders, the selected founders' parts darkened.
		/// </summary>
		public unsafe void drawSexRatioGraph() {
			int maleFounders = simulation[0].maleCount;
			double[] spreadShares = new double[maleFounders + simulation[0].femaleCount];
			double[] infoShares = new double[spreadShares.Length];
			// The series are, in order, the selected male founder, the other male founders, the
			// other female founders and the selected female founder. Together the four parts of
			// each generation add up to the total of infoShares.
			double[][] series = new double[4][];
			for(int s = 0; s < 4; ++s) {
				series[s] = new double[simulation[0].lastBuiltGeneration];
			}
			for(int g = 0; g < simulation[0].lastBuiltGeneration; ++g) {
				Globals.Generation_founderShares(simulation, g, spreadShares, infoShares);
				// This adds up correctly because a new double array starts with every element at
				// 0.
				for(int founder = 0; founder < infoShares.Length; ++founder) {
					series[founder < maleFounders ? 1 : 2][g] += infoShares[founder];
				}
				if(maleBox.SelectedIndex >= 0) {
					// The selected founder's share moves out of the summed sex total into its own
					// series. Example: male shares 0.2 and 0.3 with male 1 selected give series[0]
					// = 0.3 and series[1] = 0.2.
					series[0][g] = infoShares[maleBox.SelectedIndex];
					series[1][g] -= series[0][g];
				}
				if(femaleBox.SelectedIndex >= 0) {
					series[3][g] = infoShares[maleFounders + femaleBox.SelectedIndex];
					series[2][g] -= series[3][g];
				}
			}
			gtg.drawGraph("% of the gene data from male (blue) and female (red) founders", 0, series,
				new Color[] {Color.DarkBlue, Color.LightSteelBlue, Color.LightPink, Color.DarkRed},
				new string[] {"Selected male founder", "Male founders", "Female founders", "Selected female founder"}, true);
		}

		/// <summary>
		/// Draws the selected person's left and right halves, one colour a founder.
		/// </summary>
		public unsafe void drawChromosome() {
			Person *person = selectedPerson();
			if(person != null) {
				// Every founder id is passed in order, so the names and colours can be looked up
				// directly by the founder id stored in the halves.
				int[] founders = new int[simulation[0].maleCount + simulation[0].femaleCount];
				for(int i = 0; i < founders.Length; ++i) {
					founders[i] = i;
				}
				gtg.drawChromosome("Chromosome of the selected person", simulation[0].crossoverSites, person[0].left, person[0].right,
					founderNames(founders), founderColors(founders));
			}
		}

		/// <summary>
		/// Draws the selected person's percent of gene data from each founder that contributed.
		/// </summary>
		public unsafe void drawFounderPercents() {
			Person *person = selectedPerson();
			if(person != null) {
				double[] percents = Globals.Person_founderPercents(simulation, person);
				List<int> founders = new List<int>();
				List<double> shares = new List<double>();
				// Only founders with a share above zero are kept, and the names and colours come
				// from the same list. Example: percents {0, 0.25, 0, 0.75} gives founders {1, 3}
				// and shares {0.25, 0.75}.
				for(int founder = 0; founder < percents.Length; ++founder) {
					if(percents[founder] > 0) {
						founders.Add(founder);
						shares.Add(percents[founder]);
					}
				}
				gtg.drawPercentBars("% of the selected person's gene data from each founder", founderNames(founders.ToArray()),
					shares.ToArray(), founderColors(founders.ToArray()));
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimulationResult));
			this.menuBar = new System.Windows.Forms.MenuStrip();
			this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.fileNew = new System.Windows.Forms.ToolStripMenuItem();
			this.fileNewClone = new System.Windows.Forms.ToolStripMenuItem();
			this.fileOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.fileClose = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.fileSave = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.fileExportImage = new System.Windows.Forms.ToolStripMenuItem();
			this.fileExportSpreadsheet = new System.Windows.Forms.ToolStripMenuItem();
			this.editMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.helpHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.helpAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.selectView = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.maleBox = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.femaleBox = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.outputImage = new System.Windows.Forms.PictureBox();
			this.generationBox = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.maleSpecialBox = new System.Windows.Forms.ComboBox();
			this.femaleSpecialBox = new System.Windows.Forms.ComboBox();
			this.help = new System.Windows.Forms.HelpProvider();
			this.toolTips = new System.Windows.Forms.ToolTip(this.components);
			this.label4 = new System.Windows.Forms.Label();
			this.helpText = new System.Windows.Forms.TextBox();
			this.coordinates = new System.Windows.Forms.Label();
			this.menuBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.outputImage)).BeginInit();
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
			this.menuBar.Size = new System.Drawing.Size(665, 24);
			this.menuBar.TabIndex = 0;
			this.menuBar.Text = "menuStrip1";
			// 
			// fileMenu
			// 
			this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileNew,
            this.fileNewClone,
            this.fileOpen,
            this.fileClose,
            this.toolStripSeparator2,
            this.fileSave,
            this.toolStripSeparator3,
            this.fileExportImage,
            this.fileExportSpreadsheet});
			this.fileMenu.Name = "fileMenu";
			this.fileMenu.Size = new System.Drawing.Size(35, 20);
			this.fileMenu.Text = "&File";
			// 
			// fileNew
			// 
			this.fileNew.Name = "fileNew";
			this.fileNew.Size = new System.Drawing.Size(318, 22);
			this.fileNew.Text = "Ne&w Simulation...";
			this.fileNew.Click += new System.EventHandler(this.fileNew_Click);
			// 
			// fileNewClone
			// 
			this.fileNewClone.Name = "fileNewClone";
			this.fileNewClone.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
			this.fileNewClone.Size = new System.Drawing.Size(318, 22);
			this.fileNewClone.Text = "&New Simulation with Same Parameters...";
			this.fileNewClone.Click += new System.EventHandler(this.fileNewClone_Click);
			// 
			// fileOpen
			// 
			this.fileOpen.Name = "fileOpen";
			this.fileOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.fileOpen.Size = new System.Drawing.Size(318, 22);
			this.fileOpen.Text = "&Open...";
			this.fileOpen.Click += new System.EventHandler(this.fileOpen_Click);
			// 
			// fileClose
			// 
			this.fileClose.Name = "fileClose";
			this.fileClose.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
			this.fileClose.Size = new System.Drawing.Size(318, 22);
			this.fileClose.Text = "&Close";
			this.fileClose.Click += new System.EventHandler(this.fileClose_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(315, 6);
			// 
			// fileSave
			// 
			this.fileSave.Name = "fileSave";
			this.fileSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.fileSave.Size = new System.Drawing.Size(318, 22);
			this.fileSave.Text = "&Save All Data...";
			this.fileSave.Click += new System.EventHandler(this.fileSave_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(315, 6);
			// 
			// fileExportImage
			// 
			this.fileExportImage.Name = "fileExportImage";
			this.fileExportImage.Size = new System.Drawing.Size(318, 22);
			this.fileExportImage.Text = "Export &Image...";
			this.fileExportImage.Click += new System.EventHandler(this.fileExportImage_Click);
			// 
			// fileExportSpreadsheet
			// 
			this.fileExportSpreadsheet.Name = "fileExportSpreadsheet";
			this.fileExportSpreadsheet.Size = new System.Drawing.Size(318, 22);
			this.fileExportSpreadsheet.Text = "&Export Spreadsheet...";
			this.fileExportSpreadsheet.Click += new System.EventHandler(this.fileExportSpreadsheet_Click);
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
            this.toolStripSeparator1,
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
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(192, 6);
			// 
			// helpAbout
			// 
			this.helpAbout.Name = "helpAbout";
			this.helpAbout.Size = new System.Drawing.Size(195, 22);
			this.helpAbout.Text = "&About Gene Tracker";
			this.helpAbout.Click += new System.EventHandler(this.helpAbout_Click);
			// 
			// selectView
			// 
			this.selectView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.selectView.FormattingEnabled = true;
			this.help.SetHelpString(this.selectView, "Select a graphical view from this list.");
			this.selectView.Items.AddRange(new object[] {
            "Graph of Chromosome Data % in the Population",
            "Graph of % of Population Having Chromosome",
            "Graph of Descendant Percentage",
            "Graph of Male/Female Ratio",
            "Chromosome View",
            "Chromosome Source Percentages",
            "Browse Detailed Result Data"});
			this.selectView.Location = new System.Drawing.Point(94, 38);
			this.selectView.Name = "selectView";
			this.help.SetShowHelp(this.selectView, true);
			this.selectView.Size = new System.Drawing.Size(257, 21);
			this.selectView.TabIndex = 1;
			this.toolTips.SetToolTip(this.selectView, "Select a graphical view from this list.");
			this.selectView.SelectedIndexChanged += new System.EventHandler(this.selectView_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 41);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(73, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Results Page:";
			// 
			// maleBox
			// 
			this.maleBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.maleBox.Enabled = false;
			this.maleBox.FormattingEnabled = true;
			this.help.SetHelpString(this.maleBox, "Use this box to select a male from the selected generation.");
			this.maleBox.Location = new System.Drawing.Point(94, 128);
			this.maleBox.Name = "maleBox";
			this.help.SetShowHelp(this.maleBox, true);
			this.maleBox.Size = new System.Drawing.Size(124, 21);
			this.maleBox.TabIndex = 7;
			this.toolTips.SetToolTip(this.maleBox, "Use this box to select a male from the selected generation.");
			this.maleBox.EnabledChanged += new System.EventHandler(this.maleBox_EnabledChanged);
			this.maleBox.SelectedIndexChanged += new System.EventHandler(this.maleBox_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(132, 112);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(43, 13);
			this.label2.TabIndex = 6;
			this.label2.Text = "Male #:";
			// 
			// femaleBox
			// 
			this.femaleBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.femaleBox.Enabled = false;
			this.femaleBox.FormattingEnabled = true;
			this.help.SetHelpString(this.femaleBox, "Use this box to select a female from the selected generation.");
			this.femaleBox.Location = new System.Drawing.Point(227, 128);
			this.femaleBox.Name = "femaleBox";
			this.help.SetShowHelp(this.femaleBox, true);
			this.femaleBox.Size = new System.Drawing.Size(124, 21);
			this.femaleBox.TabIndex = 10;
			this.toolTips.SetToolTip(this.femaleBox, "Use this box to select a female from the selected generation.");
			this.femaleBox.EnabledChanged += new System.EventHandler(this.femaleBox_EnabledChanged);
			this.femaleBox.SelectedIndexChanged += new System.EventHandler(this.femaleBox_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(263, 112);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 13);
			this.label3.TabIndex = 9;
			this.label3.Text = "Female #:";
			// 
			// outputImage
			// 
			this.outputImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.outputImage.Location = new System.Drawing.Point(12, 191);
			this.outputImage.Name = "outputImage";
			this.outputImage.Size = new System.Drawing.Size(640, 480);
			this.outputImage.TabIndex = 12;
			this.outputImage.TabStop = false;
			this.outputImage.MouseLeave += new System.EventHandler(this.outputImage_MouseLeave);
			this.outputImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.outputImage_MouseMove);
			// 
			// generationBox
			// 
			this.generationBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.generationBox.Enabled = false;
			this.generationBox.FormattingEnabled = true;
			this.help.SetHelpString(this.generationBox, "Use this box to select a generation from the results.");
			this.generationBox.Location = new System.Drawing.Point(94, 80);
			this.generationBox.Name = "generationBox";
			this.help.SetShowHelp(this.generationBox, true);
			this.generationBox.Size = new System.Drawing.Size(124, 21);
			this.generationBox.TabIndex = 5;
			this.toolTips.SetToolTip(this.generationBox, "Use this box to select a generation from the results.");
			this.generationBox.SelectedIndexChanged += new System.EventHandler(this.generationBox_SelectedIndexChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 83);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(72, 13);
			this.label5.TabIndex = 4;
			this.label5.Text = "Generation #:";
			// 
			// maleSpecialBox
			// 
			this.maleSpecialBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.maleSpecialBox.Enabled = false;
			this.maleSpecialBox.FormattingEnabled = true;
			this.help.SetHelpString(this.maleSpecialBox, "Use this box to find a certain male founder.");
			this.maleSpecialBox.Items.AddRange(new object[] {
            "Most Dominant",
            "Most Gene Spread",
            "Most Gene Info"});
			this.maleSpecialBox.Location = new System.Drawing.Point(94, 152);
			this.maleSpecialBox.Name = "maleSpecialBox";
			this.help.SetShowHelp(this.maleSpecialBox, true);
			this.maleSpecialBox.Size = new System.Drawing.Size(124, 21);
			this.maleSpecialBox.TabIndex = 8;
			this.toolTips.SetToolTip(this.maleSpecialBox, "Use this box to find a certain male founder.");
			this.maleSpecialBox.SelectedIndexChanged += new System.EventHandler(this.maleSpecialBox_SelectedIndexChanged);
			// 
			// femaleSpecialBox
			// 
			this.femaleSpecialBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.femaleSpecialBox.Enabled = false;
			this.femaleSpecialBox.FormattingEnabled = true;
			this.femaleSpecialBox.Items.AddRange(new object[] {
            "Most Dominant",
            "Most Gene Spread",
            "Most Gene Info"});
			this.femaleSpecialBox.Location = new System.Drawing.Point(227, 155);
			this.femaleSpecialBox.Name = "femaleSpecialBox";
			this.femaleSpecialBox.Size = new System.Drawing.Size(124, 21);
			this.femaleSpecialBox.TabIndex = 11;
			this.femaleSpecialBox.SelectedIndexChanged += new System.EventHandler(this.femaleSpecialBox_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 155);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(76, 13);
			this.label4.TabIndex = 13;
			this.label4.Text = "Select special:";
			// 
			// helpText
			// 
			this.helpText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.helpText.Location = new System.Drawing.Point(357, 38);
			this.helpText.Multiline = true;
			this.helpText.Name = "helpText";
			this.helpText.ReadOnly = true;
			this.helpText.Size = new System.Drawing.Size(295, 135);
			this.helpText.TabIndex = 14;
			// 
			// coordinates
			// 
			this.coordinates.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.coordinates.BackColor = System.Drawing.Color.Transparent;
			this.coordinates.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.coordinates.Location = new System.Drawing.Point(12, 176);
			this.coordinates.Name = "coordinates";
			this.coordinates.Size = new System.Drawing.Size(640, 14);
			this.coordinates.TabIndex = 15;
			this.coordinates.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// SimulationResult
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Silver;
			this.ClientSize = new System.Drawing.Size(665, 683);
			this.Controls.Add(this.coordinates);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.outputImage);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.femaleSpecialBox);
			this.Controls.Add(this.femaleBox);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.generationBox);
			this.Controls.Add(this.maleSpecialBox);
			this.Controls.Add(this.maleBox);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.selectView);
			this.Controls.Add(this.menuBar);
			this.Controls.Add(this.helpText);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuBar;
			this.MinimumSize = new System.Drawing.Size(371, 370);
			this.Name = "SimulationResult";
			this.Text = "Simulation Results";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Resize += new System.EventHandler(this.SimulationResult_Resize);
			this.Load += new System.EventHandler(this.SimulationResult_Load);
			this.menuBar.ResumeLayout(false);
			this.menuBar.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.outputImage)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private unsafe void selectView_SelectedIndexChanged(object sender, System.EventArgs e) { //a new output view was selected
			int output = getOutput(); //get the view id
			// The detailed data opens in a separate window, so the boxes here are disabled.
			// maleBox_EnabledChanged carries the Enabled state over to the special boxes.
			if(output == 1) { //detailed view
				new DebugView(simulation).Show();
				helpText.Text = "Use the detailed view to examine the raw data of the simulation.  This data has opened in a separate window.";
				generationBox.Enabled = false;
				maleBox.Enabled = false;
				femaleBox.Enabled = false;
			} else if(output == 2) { //gene spread graph
				// The generation and people are chosen before the redraw, so the first drawing
				// already has a selection to show. Views 2, 3 and 5 plot every generation, so
				// their generation box is locked.
				selectDefaultGeneration();
				redrawGraphics();
				helpText.Text = "This graph shows the percent of the people of each generation that have any genes from the selected founders.";
				generationBox.SelectedIndex=0;
				generationBox.Enabled = false;
				maleBox.Enabled = true;
				femaleBox.Enabled = true;
			} else if(output == 3) { //gene info graph
				selectDefaultGeneration();
				redrawGraphics();
				helpText.Text = "This graph shows the percent of actual gene data of each generation that originates from the selected founders.";
				generationBox.SelectedIndex=0;
				generationBox.Enabled = false;
				maleBox.Enabled = true;
				femaleBox.Enabled = true;
			} else if(output == 4) { //descendant graph
				// Views 4, 6 and 7 depend on the selected generation, so the user may change it.
				selectDefaultGeneration();
				redrawGraphics();
				helpText.Text = "This graph shows the percent of each generation that is directly descended from the selected founder.";
				generationBox.Enabled = true;
				maleBox.Enabled = true;
				femaleBox.Enabled = true;
			} else if(output == 5) { //sex ratio graph
				selectDefaultGeneration();
				redrawGraphics();
				helpText.Text = "This shows the total percent of gene data in each generation that originated from male and female founders.  The darkened sections represent the portions contributed by the most widespread male and female founders.";
				generationBox.Enabled = false;
				maleBox.Enabled = true;
				femaleBox.Enabled = true;
			} else if(output == 6) { //chromosome tree
				selectDefaultGeneration();
				redrawGraphics();
				helpText.Text = "This view allows you to visually analyze the chromosome makeup of any person in the simulation.  The colored bands represent genetic data from various founders.";
				generationBox.Enabled = true;
				maleBox.Enabled = true;
				femaleBox.Enabled = true;
			} else if(output == 7) { //chromosome founder percents
				selectDefaultGeneration();
				redrawGraphics();
				helpText.Text = "This view shows the percent of gene data in a selected individual that came from each of the important founders.  The colored bands represent the percent of genetic data from various founders.";
				generationBox.Enabled = true;
				maleBox.Enabled = true;
				femaleBox.Enabled = true;
			}
		}
		
		private void SimulationResult_Resize(object sender, System.EventArgs e) { //a resize event - let's re-draw our graphics
			// Redraws at the new size. redrawGraphics skips a picture box that has shrunk to zero.
			redrawGraphics();
		}
		
		private void maleBox_SelectedIndexChanged(object sender, System.EventArgs e) {
			// An index of -1 comes from a box being cleared, for example by personChanged. Such
			// changes are ignored.
			if(maleBox.SelectedIndex >= 0) { //a new male was manually selected - is this the same index as before?
				// Clearing this raises maleSpecialBox_SelectedIndexChanged with -1, which does
				// nothing.
				maleSpecialBox.SelectedIndex = -1; //deselect
				personChanged(true); //true for male
			}
		}

		private void femaleBox_SelectedIndexChanged(object sender, System.EventArgs e) {
			if(femaleBox.SelectedIndex >= 0) { //a new female was manually selected - is this the same index as before?
				femaleSpecialBox.SelectedIndex = -1; //deselect
				personChanged(false); //false for female
			}
		}

		private void generationBox_SelectedIndexChanged(object sender, System.EventArgs e) {
			// A cleared generation box has nothing to list, and generationChanged would read
			// generation -1.
			if(generationBox.SelectedIndex >= 0) {
				generationChanged();
			}
		}

		private void maleBox_EnabledChanged(object sender, System.EventArgs e) {
			// A special box is usable only while its person box is.
			maleSpecialBox.Enabled = maleBox.Enabled;
		}

		private void femaleBox_EnabledChanged(object sender, System.EventArgs e) {
			femaleSpecialBox.Enabled = femaleBox.Enabled;
		}

		private void fileNew_Click(object sender, EventArgs e) {
			new SimulationParameters().Show();
		}

		private unsafe void fileNewClone_Click(object sender, System.EventArgs e)
		{
			// With a simulation loaded, the new-simulation window receives it, so its parameters
			// can be used again.
			if(simulation != null)
			{
				new SimulationParameters(simulation).Show();
			}
			else
			{
				new SimulationParameters().Show();
			}
		}

		private void fileOpen_Click(object sender, EventArgs e) {
			Globals.doFileOpen();
		}

		private void fileClose_Click(object sender, EventArgs e) {
			this.Close();
		}

		private unsafe void fileSave_Click(object sender, System.EventArgs e) {
			Globals.doFileSave(simulation);
		}

		private void SimulationResult_Load(object sender, System.EventArgs e) {
			// This raises selectView_SelectedIndexChanged and opens on view 3, the first list
			// item. That path reads simulation[0] and draws through gtg, so both must be set
			// before the window loads.
			this.selectView.SelectedIndex = 0;
		}

		private void fileExportImage_Click(object sender, EventArgs e) {
			if(getOutput() == 1) {
				MessageBox.Show("You need to select a view to export.","View Not Selected",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			} else {
				SaveFileDialog saveBitmap = new SaveFileDialog();
				saveBitmap.Filter = "Bitmap Image (*.bmp)|*.bmp|All Files (*.*)|*.*";
				if(saveBitmap.ShowDialog() == DialogResult.OK && (saveBitmap.FileName != null)) {
					// The picture box is enlarged to 1024 by 768 and redrawn, so the saved bitmap
					// has that size. The old size is then restored and the image is drawn again.
					int prevHeight = outputImage.Height, prevWidth = outputImage.Width;
					outputImage.Width = 1024; outputImage.Height = 768;
					this.redrawGraphics();
					outputImage.Image.Save(saveBitmap.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
					outputImage.Width = prevWidth; outputImage.Height = prevHeight;
					this.redrawGraphics();
				}
			}
		}

		private void helpAbout_Click(object sender, EventArgs e) {
			new AboutBox().Show();
		}

		private void outputImage_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
			coordinates.Text = gtg.describe(e.X, e.Y);
		}

		private unsafe void maleSpecialBox_SelectedIndexChanged(object sender, System.EventArgs e) {
			if(maleSpecialBox.SelectedIndex >= 0) { //a cleared box selects nothing
				// The box index chooses the criterion, and the returned founder is a male index in
				// generation 0.
				int founder = Globals.Simulation_specialFounder(simulation, maleSpecialBox.SelectedIndex, true);
				// Switching to generation 0 comes first. Otherwise the founder index would select
				// a person in the old generation's list, and the refill would then replace that
				// list.
				generationSelect(0);
				maleSelect(founder);
			}
		}

		private unsafe void femaleSpecialBox_SelectedIndexChanged(object sender, System.EventArgs e) {
			if(femaleSpecialBox.SelectedIndex >= 0) {
				// This works the same way as the male special box, but returns a female index in
				// generation 0.
				int founder = Globals.Simulation_specialFounder(simulation, femaleSpecialBox.SelectedIndex, false);
				generationSelect(0);
				femaleSelect(founder);
			}
		}

		private unsafe void fileExportSpreadsheet_Click(object sender, System.EventArgs e) {
			SaveFileDialog saveSheet = new SaveFileDialog();
			saveSheet.Filter = "Spreadsheet (*.csv)|*.csv|All Files (*.*)|*.*";
			if(saveSheet.ShowDialog() == DialogResult.OK) {
				// The whole simulation is written to the chosen file. A cancelled dialog writes
				// nothing.
				Globals.Simulation_exportSpreadsheet(simulation, saveSheet.FileName);
			}
		}

		private void helpHelp_Click(object sender, EventArgs e) {
			Globals.doHelpHelp();
		}

		private void outputImage_MouseLeave(object sender, System.EventArgs e)
		{
			// Clears the position text once the pointer leaves the picture.
			coordinates.Text = "";
		}
		
		/// <summary>
		/// Frees the simulation data from memory.
		/// </summary>
		unsafe protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					if(this.simulation != null) {
						// The window is passed along with the simulation memory, which is freed
						// only on an explicit dispose and never from the finalizer path.
						Globals.Simulation_free(simulation, this);
					}
					if(this.components != null) {
						this.components.Dispose();
					}
				} finally {
					// This runs even if freeing the simulation throws, so the form's own resources
					// are still released.
					base.Dispose(disposing);
				}
			} else {
				base.Dispose(disposing);
			}

		}
 	}
}
