/*
 * Runs small simulations built from the parameters window's defaults and checks the run's rules:
 * growth and early stopping, how children are shared among the most dominant, mate pairing, sex
 * assignment, crossover, dominance inheritance and founder statistics. Each simulation test
 * follows the same order: build it with Ui.simulation, change fields, call Ui.run, inspect the
 * generations, then call Globals.Simulation_free. The founders default to 20 males and 20 females,
 * so a generation holds 40 people, and Generation_person lists males before females.
 */
using System;
using Xunit;

namespace GeneTracker.Tests
{
    /// <summary>
    /// The rules of the run and the statistics that the jobs rest on.
    /// </summary>
    public unsafe class RuleTests
    {
        [Fact]
        public void GenerationSizesGrowAsTheFinalPopulationLabelAnnounces()
        {
            Simulation* sim = Ui.simulation(10);
            sim->useGrowthRate = true;
            sim->growthRate = 5;
            Ui.run(sim);
            // All ten requested generations are built when the population never empties.
            Assert.Equal(10, sim->lastBuiltGeneration);
            // The label predicted from the founding counts over ten generations must match the
            // label built from the tenth generation's actual counts over a single generation.
            Assert.Equal(Globals.finalPopulationText(20, 20, 5, 10), Globals.finalPopulationText(sim->generation[9].maleCount, sim->generation[9].femaleCount, 5, 1));
            Assert.Equal(29, sim->generation[9].maleCount);
            Globals.Simulation_free(sim);

            // Ui.run returns the pointer it was given, so building and running can be chained.
            sim = Ui.run(Ui.simulation(4)); //without growth every generation has the founding counts
            for (int g = 0; g < 4; ++g)
                Assert.Equal(20, sim->generation[g].femaleCount);
            Globals.Simulation_free(sim);
        }

        [Fact]
        public void AGenerationWithoutMalesOrFemalesEndsTheRun()
        {
            Simulation* sim = Ui.simulation(10);
            sim->useGrowthRate = true;
            // A rate of -100 empties the next generation, so the run stops after the founders.
            sim->growthRate = -100;
            Ui.run(sim);
            Assert.Equal(1, sim->lastBuiltGeneration);
            // The founders' first male fathers no one, because no children were built.
            Assert.Equal(0, sim->generation[0].males[0].children);
            Globals.Simulation_free(sim);
        }

        /// <summary>
        /// Allocates an unmanaged array sized by sizeof(Person) and sets only dominance, so any
        /// other field holds whatever Globals.alloc leaves. The caller releases it with
        /// Globals.free.
        /// </summary>
        private static Person* people(params float[] dominance)
        {
            Person* person = (Person*)Globals.alloc(dominance.Length * sizeof(Person));
            for (int i = 0; i < dominance.Length; ++i)
                person[i].dominance = dominance[i];
            return person;
        }

        [Fact]
        public void OnlyTheMostDominantReproduceWithChildrenByDominance()
        {
            Person* person = people(0.1f, 0.9f, 0.5f, 0.7f, 0.3f);
            // A fraction of 0.4 of 5 people gives two parents, 0.9 and 0.7. Ten children split
            // 0.9:0.7 give 5.625 and 4.375, which the code rounds to 6 and 4.
            Globals.Person_shareChildren(person, 5, 0.4f, 10); //two parents: 0.9 and 0.7
            Assert.Equal(new int[] { 0, 6, 0, 4, 0 }, new int[] { person[0].children, person[1].children, person[2].children, person[3].children, person[4].children });
            // Three parents, 0.9, 0.7 and 0.5, sum to 2.1. Their floors 3, 2 and 1 leave one child
            // over, which goes to the 1.67 share because its remainder is largest.
            Globals.Person_shareChildren(person, 5, 0.6f, 7); //shares 3.0, 2.33, 1.67: the largest remainder rounds up
            Assert.Equal(new int[] { 0, 3, 2, 2, 0 }, new int[] { person[0].children, person[1].children, person[2].children, person[3].children, person[4].children });
            // The earlier counts are overwritten: person[3] drops from 2 to 0 while the single
            // parent takes all three children.
            Globals.Person_shareChildren(person, 5, 0, 3); //at least one parent
            Assert.Equal(3, person[1].children);
            Assert.Equal(0, person[3].children);
            Globals.free(person);
        }

        [Fact]
        public void MatchingDominancePairsFathersAndMothersInDominanceOrder()
        {
            Simulation* sim = Ui.simulation(2);
            sim->mateChoice = Globals.MATE_DOMINANCE;
            Ui.run(sim);
            // founders are in dominance order, so a child of a later father never has an earlier mother
            Generation* children = &sim->generation[1];
            // Checks every ordered pair of children for crossing parents, where one child has the
            // earlier father but the later mother.
            for (int a = 0; a < 40; ++a)
                for (int b = 0; b < 40; ++b)
                {
                    Person* first = Globals.Generation_person(children, a), second = Globals.Generation_person(children, b);
                    Assert.False(first->father < second->father && first->mother > second->mother);
                }
            Globals.Simulation_free(sim);
        }

        [Fact]
        public void SexCountsAreKeptAndDominantParentsHaveTheMales()
        {
            Simulation* sim = Ui.simulation(2);
            sim->dynamicSexRatio = true;
            sim->sexRatioSkew = 1;
            // Setting maleCount to 10 gives 10 male and 20 female children.
            sim->maleCount = 10;
            Ui.run(sim);
            Generation* founders = &sim->generation[0], children = &sim->generation[1];
            Assert.Equal(10, children->maleCount);
            Assert.Equal(20, children->femaleCount);
            float leastForMale = float.MaxValue, mostForFemale = 0;
            for (int p = 0; p < 30; ++p)
            {
                Person* child = Globals.Generation_person(children, p);
                float parents = founders->males[child->father].dominance + founders->females[child->mother].dominance;
                // The first ten persons are the male children.
                if (p < 10)
                    leastForMale = Math.Min(leastForMale, parents);
                else
                    mostForFemale = Math.Max(mostForFemale, parents);
            }
            // Every male child's parents together are at least as dominant as every female child's
            // parents.
            Assert.True(leastForMale >= mostForFemale);
            Globals.Simulation_free(sim);
        }

        [Fact]
        public void WithoutCrossoverEveryHalfIsOneParentsWholeHalf()
        {
            Simulation* sim = Ui.simulation(5);
            sim->enableCrossover = false;
            Ui.run(sim);
            for (int g = 1; g < 5; ++g)
            {
                Generation* gen = &sim->generation[g], parents = &sim->generation[g - 1];
                for (int p = 0; p < 40; ++p)
                {
                    Person* child = Globals.Generation_person(gen, p);
                    Person* father = &parents->males[child->father], mother = &parents->females[child->mother];
                    // With crossover disabled, each half is a single segment.
                    Assert.Equal(1, child->left.count);
                    Assert.Equal(1, child->right.count);
                    // The left half comes from one of the father's halves and the right half from
                    // one of the mother's.
                    Assert.Contains(child->left.segments[0].founder, new int[] { father->left.segments[0].founder, father->right.segments[0].founder });
                    Assert.Contains(child->right.segments[0].founder, new int[] { mother->left.segments[0].founder, mother->right.segments[0].founder });
                }
            }
            Globals.Simulation_free(sim);
        }

        /// <summary>
        /// Builds a chromosome from flat (start, founder) pairs, one segment per pair.
        /// </summary>
        private static Chromosome chromosome(params int[] startsAndFounders)
        {
            Chromosome made = Globals.Chromosome_new(startsAndFounders.Length / 2);
            for (int i = 0; i < made.count; ++i)
            {
                made.segments[i].start = startsAndFounders[2 * i];
                made.segments[i].founder = startsAndFounders[2 * i + 1];
            }
            return made;
        }

        /// <summary>
        /// Flattens a chromosome back into (start, founder) pairs so tests can compare whole
        /// arrays.
        /// </summary>
        private static int[] segments(Chromosome chromosome)
        {
            int[] flat = new int[2 * chromosome.count];
            for (int i = 0; i < chromosome.count; ++i)
            {
                flat[2 * i] = chromosome.segments[i].start;
                flat[2 * i + 1] = chromosome.segments[i].founder;
            }
            return flat;
        }

        [Fact]
        public void CrossoverSwapsTheHalvesAfterTheSite()
        {
            Person person = new Person();
            person.left = chromosome(0, 1, 5, 2);
            person.right = chromosome(0, 3, 8, 2);
            Globals.Person_crossover(&person, 2); //sites 3 and on swap
            // Left keeps founder 1 for positions 0 to 2, then takes right's tail: founder 3 from
            // 3, founder 2 from 8.
            Assert.Equal(new int[] { 0, 1, 3, 3, 8, 2 }, segments(person.left));
            // Right keeps founder 3 for positions 0 to 2, then takes left's tail: founder 1 from
            // 3, founder 2 from 5.
            Assert.Equal(new int[] { 0, 3, 3, 1, 5, 2 }, segments(person.right));
            person.left = chromosome(0, 1, 5, 2);
            person.right = chromosome(0, 2, 8, 3);
            Globals.Person_crossover(&person, 5); //founder 2 on both sides of the site joins
            Assert.Equal(new int[] { 0, 1, 5, 2, 8, 3 }, segments(person.left));
            // Positions 0 to 5 of right stay founder 2, and left's tail from 6 is also founder 2,
            // so right is one segment.
            Assert.Equal(new int[] { 0, 2 }, segments(person.right));
        }

        [Fact]
        public void DominanceIsInheritedOrRedistributed()
        {
            Simulation* sim = Ui.simulation(3);
            sim->reapplyDistribution = false; //directly inherited, 100%
            Ui.run(sim);
            for (int g = 1; g < 3; ++g)
                for (int p = 0; p < 40; ++p)
                {
                    Person* child = Globals.Generation_person(&sim->generation[g], p);
                    Generation* parents = &sim->generation[g - 1];
                    // A child's dominance is the mean of its parents' dominance, to five decimal
                    // places.
                    Assert.Equal((parents->males[child->father].dominance + parents->females[child->mother].dominance) / 2, child->dominance, 5);
                }
            Globals.Simulation_free(sim);

            sim = Ui.simulation(2); //reapplied: the linear values by rank
            sim->heritableDominance = false;
            Ui.run(sim);
            float[] values = new float[20];
            for (int i = 0; i < 20; ++i)
                values[i] = sim->generation[1].males[i].dominance;
            Array.Sort(values);
            for (int i = 0; i < 20; ++i)
                Assert.Equal((i + 1) / 20f, values[i], 5);
            Globals.Simulation_free(sim);
        }

        [Fact]
        public void FounderSharesAndDescendantsCountThePeople()
        {
            Simulation* sim = Ui.run(Ui.simulation(4));
            double[] spread = new double[40], info = new double[40];
            Globals.Generation_founderShares(sim, 0, spread, info);
            // In the founder generation each of the 40 founders holds 100/40 = 2.5 percent;
            // indices 7 and 33 are samples.
            Assert.Equal(2.5, spread[7], 6);
            Assert.Equal(2.5, info[33], 6);
            Globals.Generation_founderShares(sim, 3, spread, info);
            double total = 0;
            for (int founder = 0; founder < 40; ++founder)
            {
                total += info[founder];
                // No founder's info share may exceed its spread share, up to a small tolerance.
                Assert.True(info[founder] <= spread[founder] + 1e-9);
            }
            // The info shares of all founders together make up the whole generation.
            Assert.Equal(100, total, 6);

            // the first male's children are his share of generation 1; the last male has none
            double[] descendants = Globals.Simulation_descendants(sim, 0, true, 0);
            Assert.Equal(3, descendants.Length);
            // Value one is the percentage of generation 1's 40 people fathered by male 0.
            Assert.Equal(100.0 * sim->generation[0].males[0].children / 40, descendants[0], 6);
            // Male 19, the least dominant founder, leaves descendants in none of the three
            // generations.
            Assert.Equal(new double[3], Globals.Simulation_descendants(sim, 0, true, 19));
            Assert.Equal(0, Globals.Simulation_specialFounder(sim, 0, true)); //the most dominant of a linear distribution
            Globals.Simulation_free(sim);
        }
    }
}
