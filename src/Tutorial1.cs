/*
 * Gives the tutorial window its shared behaviour. It reads the fields into a new Simulation, keeps
 * a stored pair of founder distributions that later runs reuse, and redraws the percent labels as
 * the bars move. viewProcreationTable_Click draws fresh founders, stores copies of them, shows
 * them, and then frees the simulation it built.
 */
namespace GeneTracker
{
	using System;
	using System.Globalization;

	public partial class Tutorial1
	{
		/// <summary>
		/// Shows the growth rate as a percent and the final population size it gives.
		/// </summary>
		public void updateFields()
		{
			// The box is rewritten as the parsed value with two decimals and a percent sign, so
			// "5" becomes "5.00%".
			float growth = this.getTextBoxFloat(this.growthRate);
			this.growthRate.Text = growth.ToString("0.00", CultureInfo.InvariantCulture) + "%";
			this.finalPopulation.Text = Globals.finalPopulationText(this.getTextBoxInt(this.maleCount), this.getTextBoxInt(this.femaleCount), growth, this.getTextBoxInt(this.generations));
		}

		/// <summary>
		/// A new simulation from the tutorial's fields, with copies of the stored distributions.
		/// </summary>
		public unsafe Simulation* getSimulation()
		{
			// The caller owns the returned pointer and must free it with Globals.Simulation_free.
			Simulation* sim = Globals.Simulation_new();
			sim->maleCount = this.getTextBoxInt(this.maleCount);
			sim->femaleCount = this.getTextBoxInt(this.femaleCount);
			sim->generations = this.getTextBoxInt(this.generations);
			sim->useGrowthRate = this.useGrowthRate.Checked;
			sim->growthRate = this.getTextBoxFloat(this.growthRate);
			sim->dynamicSexRatio = this.dynamicSexRatio.Checked;
			sim->sexRatioSkew = this.getTrackBarPercent(this.sexRatioSkew);
			sim->enableCrossover = this.enableCrossover.Checked;
			sim->crossoverSites = this.getTextBoxInt(this.crossoverSites);
			sim->maleCrossover = this.getTrackBarPercent(this.maleCrossover);
			sim->femaleCrossover = this.getTrackBarPercent(this.femaleCrossover);
			sim->malesReproducing = this.getTrackBarPercent(this.malesReproducing);
			sim->femalesReproducing = this.getTrackBarPercent(this.femalesReproducing);
			sim->mateChoice = this.mateChoiceDominance.Checked ? Globals.MATE_DOMINANCE : Globals.MATE_RANDOM;
			// Triangular is the case left over when neither the equal nor the random button is
			// checked.
			sim->distribution = this.distribEqual.Checked ? Globals.DISTRIB_EQUAL : (this.distribRandom.Checked ? Globals.DISTRIB_RANDOM : Globals.DISTRIB_TRIANGULAR);
			sim->heritableDominance = this.heritableDominance.Checked;
			sim->percentInherited = this.getTrackBarPercent(this.percentInherited);
			sim->reapplyDistribution = this.reapplyDistribution.Checked;
			// Copies are used so that freeing the simulation leaves the stored vectors intact; a
			// null stored vector stays null.
			sim->maleDist = Globals.Vector_copy(this.storedMaleDist);
			sim->femaleDist = Globals.Vector_copy(this.storedFemaleDist);
			return sim;
		}

		private unsafe void viewProcreationTable_Click(object sender, EventArgs e)
		{
			if (this.errorsFound())
			{
				return;
			}
			// The founders' dominance is drawn anew for the chosen distribution and stored, so
			// that the parameters window and its run use the values shown.
			Globals.Vector_free(this.storedMaleDist);
			Globals.Vector_free(this.storedFemaleDist);
			// With both stored vectors cleared, getSimulation copies null into the new simulation,
			// so Simulation_founders starts without old values.
			this.storedMaleDist = null;
			this.storedFemaleDist = null;
			Simulation* simulation = this.getSimulation();
			Globals.Simulation_founders(simulation);
			// Copies are kept because the simulation, with its own vectors, is freed at the end of
			// this method.
			this.storedMaleDist = Globals.Vector_copy(simulation->maleDist);
			this.storedFemaleDist = Globals.Vector_copy(simulation->femaleDist);
			DebugView table = new DebugView(simulation);
			table.Text = "Initial Distribution";
			table.Show();
			Globals.Simulation_free(simulation);
		}

		private void sexRatioSkew_Scroll(object sender, EventArgs e)
		{
			// The label shows the bar's raw value, such as 65 as "65%", while getSimulation reads
			// the same bar as a fraction through getTrackBarPercent.
			this.sexRatioSkewPercent.Text = this.sexRatioSkew.Value + "%";
		}

		private void malesReproducing_Scroll(object sender, EventArgs e)
		{
			this.maleMatingPercent.Text = this.malesReproducing.Value + "%";
		}

		private void femalesReproducing_Scroll(object sender, EventArgs e)
		{
			this.femaleMatingPercent.Text = this.femalesReproducing.Value + "%";
		}

		private void maleCrossover_Scroll(object sender, EventArgs e)
		{
			this.maleCrossoverPercent.Text = this.maleCrossover.Value + "%";
		}

		private void femaleCrossover_Scroll(object sender, EventArgs e)
		{
			this.femaleCrossoverPercent.Text = this.femaleCrossover.Value + "%";
		}

		private void percentInherited_Scroll(object sender, EventArgs e)
		{
			this.inheritedPercent.Text = this.percentInherited.Value + "%";
		}
	}
}
