using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GeneTracker
{
    /// <summary>
    /// The simulation run, by the rules the tutorial and the parameters window's help state,
    /// and the founder statistics of the results window.
    /// </summary>
    public static unsafe partial class Globals
    {
        public static Random random = new Random();

        /// <summary>
        /// Builds the generations of the simulation, moving the progress bar one step a
        /// generation. A generation with no males or no females ends the run.
        /// </summary>
        public static void Simulation_run(Simulation* sim, ProgressBar progressBar)
        {
            progressBar.Minimum = 0;
            progressBar.Maximum = sim->generations;
            Simulation_founders(sim);
            while (sim->lastBuiltGeneration < sim->generations)
            {
                progressBar.Value = sim->lastBuiltGeneration;
                progressBar.Update();
                Generation* parents = &sim->generation[sim->lastBuiltGeneration - 1];
                if (parents[1].maleCount == 0 || parents[1].femaleCount == 0)
                    break;
                Generation_build(sim, parents, &parents[1]);
                sim->lastBuiltGeneration++;
                Generation_plan(sim, sim->lastBuiltGeneration - 1);
            }
            progressBar.Value = sim->lastBuiltGeneration;
        }

        /// <summary>
        /// Builds generation 0, each founder's halves one segment of its own id, with the stored
        /// dominance where its size fits the founder count (else drawn from the distribution and
        /// stored), and gives the founders their children in generation 1.
        /// </summary>
        public static void Simulation_founders(Simulation* sim)
        {
            if (sim->maleDist == null || sim->maleDist->size != sim->maleCount)
            {
                Vector_free(sim->maleDist);
                sim->maleDist = Vector_distribution(sim->maleCount, sim->distribution);
            }
            if (sim->femaleDist == null || sim->femaleDist->size != sim->femaleCount)
            {
                Vector_free(sim->femaleDist);
                sim->femaleDist = Vector_distribution(sim->femaleCount, sim->distribution);
            }
            sim->generation = (Generation*)alloc(sim->generations * sizeof(Generation));
            Generation* founders = sim->generation;
            founders->maleCount = sim->maleCount;
            founders->femaleCount = sim->femaleCount;
            founders->males = (Person*)alloc(sim->maleCount * sizeof(Person));
            founders->females = (Person*)alloc(sim->femaleCount * sizeof(Person));
            for (int p = 0; p < sim->maleCount + sim->femaleCount; ++p)
            {
                Person* person = Generation_person(founders, p);
                person->father = -1;
                person->mother = -1;
                person->dominance = p < sim->maleCount ? sim->maleDist->data[p] : sim->femaleDist->data[p - sim->maleCount];
                person->left = Chromosome_new(1);
                person->left.segments[0].founder = p;
                person->right = Chromosome_new(1);
                person->right.segments[0].founder = p;
            }
            sim->lastBuiltGeneration = 1;
            Generation_plan(sim, 0);
        }

        /// <summary>
        /// The founders' dominance in founder order: Linearly Decreasing gives founder i of n
        /// (n-i)/n, Equal gives 1, Random a uniform value in (0,1].
        /// </summary>
        public static Vector* Vector_distribution(int size, int distribution)
        {
            Vector* vector = Vector_new(size);
            for (int i = 0; i < size; ++i)
            {
                if (distribution == DISTRIB_TRIANGULAR)
                    vector->data[i] = (float)(size - i) / size;
                else if (distribution == DISTRIB_EQUAL)
                    vector->data[i] = 1;
                else
                    vector->data[i] = (float)(1 - random.NextDouble());
            }
            return vector;
        }

        /// <summary>
        /// One generation's growth of a count, rounded as errorsFound rounds it.
        /// </summary>
        public static int growCount(int count, float growthRate)
        {
            float growth = growthRate / 100 + 1;
            return (int)((float)count * growth + 0.5f);
        }

        /// <summary>
        /// The final population label: the sizes of the last of the generations under growth.
        /// </summary>
        public static string finalPopulationText(int males, int females, float growthRate, int generations)
        {
            for (int g = 1; g < generations; ++g)
            {
                males = growCount(males, growthRate);
                females = growCount(females, growthRate);
            }
            return "Final population size will be " + males + " males and " + females + " females.";
        }

        /// <summary>
        /// Sets the sizes of generation g+1 and shares its children among the reproducing
        /// parents of generation g. Nothing is planned after the last generation.
        /// </summary>
        public static void Generation_plan(Simulation* sim, int g)
        {
            if (g + 1 >= sim->generations)
                return;
            Generation* parents = &sim->generation[g];
            Generation* next = &sim->generation[g + 1];
            next->maleCount = sim->useGrowthRate ? growCount(parents->maleCount, sim->growthRate) : sim->maleCount;
            next->femaleCount = sim->useGrowthRate ? growCount(parents->femaleCount, sim->growthRate) : sim->femaleCount;
            if (next->maleCount > 0 && next->femaleCount > 0)
            {
                Person_shareChildren(parents->males, parents->maleCount, sim->malesReproducing, next->maleCount + next->femaleCount);
                Person_shareChildren(parents->females, parents->femaleCount, sim->femalesReproducing, next->maleCount + next->femaleCount);
            }
        }

        /// <summary>
        /// The indexes of the keys, the largest key first (ties in index order).
        /// </summary>
        public static int[] rank(double[] keys)
        {
            int[] order = new int[keys.Length];
            for (int i = 0; i < keys.Length; ++i)
                order[i] = i;
            Array.Sort(order, delegate(int a, int b)
            {
                int compare = keys[b].CompareTo(keys[a]);
                return compare != 0 ? compare : a.CompareTo(b);
            });
            return order;
        }

        /// <summary>
        /// The people's indexes, the most dominant first (ties in index order).
        /// </summary>
        public static int[] Person_rank(Person* people, int count)
        {
            double[] dominance = new double[count];
            for (int i = 0; i < count; ++i)
                dominance[i] = people[i].dominance;
            return rank(dominance);
        }

        /// <summary>
        /// Only the most dominant reproducing fraction of the people (at least one) have
        /// children: total children shared in proportion to dominance, the largest remainders
        /// rounded up so that the shares sum to total.
        /// </summary>
        public static void Person_shareChildren(Person* people, int count, float reproducing, int total)
        {
            int[] order = Person_rank(people, count);
            int parents = Math.Max(1, (int)((float)count * reproducing + 0.5f));
            double sum = 0;
            for (int r = 0; r < parents; ++r)
                sum += people[order[r]].dominance;
            double[] remainder = new double[parents];
            int given = 0;
            for (int r = 0; r < count; ++r)
            {
                people[order[r]].children = 0;
                if (r < parents)
                {
                    double share = total * people[order[r]].dominance / sum;
                    people[order[r]].children = (int)share;
                    given += (int)share;
                    remainder[r] = share - (int)share;
                }
            }
            int[] byRemainder = rank(remainder);
            for (int k = 0; given + k < total; ++k)
                people[order[byRemainder[k]]].children++;
        }

        /// <summary>
        /// Each parent's index once for every child it has, the most dominant parent first.
        /// </summary>
        private static int[] Person_slots(Person* people, int count, int total)
        {
            int[] slots = new int[total];
            int s = 0;
            foreach (int i in Person_rank(people, count))
                for (int c = 0; c < people[i].children; ++c)
                    slots[s++] = i;
            return slots;
        }

        /// <summary>
        /// Builds generation next from its parents, whose children Generation_plan has set.
        /// </summary>
        public static void Generation_build(Simulation* sim, Generation* parents, Generation* next)
        {
            int total = next->maleCount + next->femaleCount;
            int[] fathers = Person_slots(parents->males, parents->maleCount, total);
            int[] mothers = Person_slots(parents->females, parents->femaleCount, total);
            // Matching Dominance pairs the slots in dominance order, Random pairs them at random
            if (sim->mateChoice == MATE_RANDOM)
            {
                for (int i = total - 1; i > 0; --i)
                {
                    int j = random.Next(i + 1);
                    int swap = mothers[i];
                    mothers[i] = mothers[j];
                    mothers[j] = swap;
                }
            }

            bool[] male = new bool[total];
            int malesLeft = next->maleCount;
            int femalesLeft = next->femaleCount;
            if (sim->dynamicSexRatio)
            {
                // children of the more dominant parents come first, each male with the skew's
                // chance while male places remain
                double[] parentDominance = new double[total];
                for (int c = 0; c < total; ++c)
                    parentDominance[c] = parents->males[fathers[c]].dominance + parents->females[mothers[c]].dominance;
                foreach (int c in rank(parentDominance))
                {
                    male[c] = malesLeft > 0 && (femalesLeft == 0 || random.NextDouble() < sim->sexRatioSkew);
                    if (male[c])
                        malesLeft--;
                    else
                        femalesLeft--;
                }
            }
            else
            {
                // malesLeft of the remaining children are male, each child by its chance
                for (int c = 0; c < total; ++c)
                {
                    male[c] = random.Next(total - c) < malesLeft;
                    if (male[c])
                        malesLeft--;
                }
            }

            next->males = (Person*)alloc(next->maleCount * sizeof(Person));
            next->females = (Person*)alloc(next->femaleCount * sizeof(Person));
            int m = 0, f = 0;
            for (int c = 0; c < total; ++c)
            {
                Person* child = male[c] ? &next->males[m++] : &next->females[f++];
                Person* father = &parents->males[fathers[c]];
                Person* mother = &parents->females[mothers[c]];
                child->father = fathers[c];
                child->mother = mothers[c];
                child->left = Chromosome_copy(random.Next(2) == 0 ? father->left : father->right);
                child->right = Chromosome_copy(random.Next(2) == 0 ? mother->left : mother->right);
                // the halves swap after a site short of the last one, so that something swaps
                if (sim->enableCrossover && sim->crossoverSites > 1 && random.NextDouble() < (male[c] ? sim->maleCrossover : sim->femaleCrossover))
                    Person_crossover(child, random.Next(sim->crossoverSites - 1));
                child->dominance = (float)(1 - random.NextDouble());
                if (sim->heritableDominance)
                    child->dominance = sim->percentInherited * (father->dominance + mother->dominance) / 2
                        + (1 - sim->percentInherited) * child->dominance;
            }
            if (sim->reapplyDistribution)
            {
                Person_redistribute(next->males, next->maleCount, sim->distribution);
                Person_redistribute(next->females, next->femaleCount, sim->distribution);
            }
        }

        /// <summary>
        /// Gives the people the distribution's values by their dominance rank.
        /// </summary>
        public static void Person_redistribute(Person* people, int count, int distribution)
        {
            Vector* values = Vector_distribution(count, distribution);
            float[] sorted = new float[count];
            for (int i = 0; i < count; ++i)
                sorted[i] = values->data[i];
            Vector_free(values);
            Array.Sort(sorted);
            int[] order = Person_rank(people, count);
            for (int r = 0; r < count; ++r)
                people[order[r]].dominance = sorted[count - 1 - r];
        }

        // Chromosomes

        public static Chromosome Chromosome_new(int count)
        {
            Chromosome chromosome;
            chromosome.count = count;
            chromosome.segments = (Segment*)alloc(count * sizeof(Segment));
            return chromosome;
        }

        public static Chromosome Chromosome_copy(Chromosome chromosome)
        {
            Chromosome copy = Chromosome_new(chromosome.count);
            for (int i = 0; i < chromosome.count; ++i)
                copy.segments[i] = chromosome.segments[i];
            return copy;
        }

        /// <summary>
        /// The sites before cut from first and the rest from second, neighbouring segments of one
        /// founder joined.
        /// </summary>
        public static Chromosome Chromosome_splice(Chromosome first, Chromosome second, int cut)
        {
            List<Segment> segments = new List<Segment>();
            for (int i = 0; i < first.count && first.segments[i].start < cut; ++i)
                segments.Add(first.segments[i]);
            for (int i = 0; i < second.count; ++i)
            {
                Segment segment = second.segments[i];
                if (i + 1 < second.count && second.segments[i + 1].start <= cut)
                    continue;
                segment.start = Math.Max(segment.start, cut);
                if (segments.Count == 0 || segments[segments.Count - 1].founder != segment.founder)
                    segments.Add(segment);
            }
            Chromosome spliced = Chromosome_new(segments.Count);
            for (int i = 0; i < segments.Count; ++i)
                spliced.segments[i] = segments[i];
            return spliced;
        }

        /// <summary>
        /// The person's halves swap everything after the site.
        /// </summary>
        public static void Person_crossover(Person* person, int site)
        {
            Chromosome left = Chromosome_splice(person->left, person->right, site + 1);
            Chromosome right = Chromosome_splice(person->right, person->left, site + 1);
            free(person->left.segments);
            free(person->right.segments);
            person->left = left;
            person->right = right;
        }

        // Statistics

        /// <summary>
        /// The number of sites in segment i of the chromosome.
        /// </summary>
        public static int Chromosome_length(Chromosome chromosome, int i, int sites)
        {
            return (i + 1 < chromosome.count ? chromosome.segments[i + 1].start : sites) - chromosome.segments[i].start;
        }

        /// <summary>
        /// For each founder, the percent of generation g's people that have any site from it
        /// (gene spread) and the percent of all the generation's sites that came from it (gene
        /// info).
        /// </summary>
        public static void Generation_founderShares(Simulation* sim, int g, double[] spread, double[] info)
        {
            Generation* gen = &sim->generation[g];
            int people = gen->maleCount + gen->femaleCount;
            int[] seen = new int[spread.Length];
            for (int founder = 0; founder < spread.Length; ++founder)
            {
                spread[founder] = 0;
                info[founder] = 0;
                seen[founder] = -1;
            }
            for (int p = 0; p < people; ++p)
            {
                Person* person = Generation_person(gen, p);
                for (int half = 0; half < 2; ++half)
                {
                    Chromosome chromosome = half == 0 ? person->left : person->right;
                    for (int i = 0; i < chromosome.count; ++i)
                    {
                        int founder = chromosome.segments[i].founder;
                        info[founder] += Chromosome_length(chromosome, i, sim->crossoverSites);
                        if (seen[founder] != p)
                        {
                            seen[founder] = p;
                            spread[founder]++;
                        }
                    }
                }
            }
            for (int founder = 0; founder < spread.Length; ++founder)
            {
                spread[founder] *= 100.0 / people;
                info[founder] *= 100.0 / (2.0 * sim->crossoverSites * people);
            }
        }

        /// <summary>
        /// The percent of the person's sites that came from each founder.
        /// </summary>
        public static double[] Person_founderPercents(Simulation* sim, Person* person)
        {
            double[] percents = new double[sim->maleCount + sim->femaleCount];
            for (int half = 0; half < 2; ++half)
            {
                Chromosome chromosome = half == 0 ? person->left : person->right;
                for (int i = 0; i < chromosome.count; ++i)
                    percents[chromosome.segments[i].founder] += 50.0 * Chromosome_length(chromosome, i, sim->crossoverSites) / sim->crossoverSites;
            }
            return percents;
        }

        /// <summary>
        /// The percent of each generation after g that descends from person number of generation
        /// g; element 0 is generation g+1.
        /// </summary>
        public static double[] Simulation_descendants(Simulation* sim, int g, bool male, int number)
        {
            double[] percents = new double[Math.Max(0, sim->lastBuiltGeneration - g - 1)];
            Generation* gen = &sim->generation[g];
            bool[] males = new bool[gen->maleCount];
            bool[] females = new bool[gen->femaleCount];
            if (male)
                males[number] = true;
            else
                females[number] = true;
            for (int h = 0; h < percents.Length; ++h)
            {
                Generation* next = &sim->generation[g + h + 1];
                bool[] nextMales = new bool[next->maleCount];
                bool[] nextFemales = new bool[next->femaleCount];
                int descendants = 0;
                for (int p = 0; p < next->maleCount + next->femaleCount; ++p)
                {
                    Person* person = Generation_person(next, p);
                    bool descends = males[person->father] || females[person->mother];
                    if (p < next->maleCount)
                        nextMales[p] = descends;
                    else
                        nextFemales[p - next->maleCount] = descends;
                    if (descends)
                        descendants++;
                }
                percents[h] = 100.0 * descendants / (next->maleCount + next->femaleCount);
                males = nextMales;
                females = nextFemales;
            }
            return percents;
        }

        /// <summary>
        /// The male (female) founder that is most dominant (kind 0), or has the most gene spread
        /// (1) or gene info (2) in the last built generation, as the special boxes list them.
        /// </summary>
        public static int Simulation_specialFounder(Simulation* sim, int kind, bool male)
        {
            int count = male ? sim->maleCount : sim->femaleCount;
            int first = male ? 0 : sim->maleCount;
            double[] spread = new double[sim->maleCount + sim->femaleCount];
            double[] info = new double[spread.Length];
            if (kind != 0)
                Generation_founderShares(sim, sim->lastBuiltGeneration - 1, spread, info);
            int best = 0;
            double bestScore = double.MinValue;
            for (int i = 0; i < count; ++i)
            {
                double score = kind == 1 ? spread[first + i] : kind == 2 ? info[first + i]
                    : Generation_person(sim->generation, first + i)->dominance;
                if (score > bestScore)
                {
                    best = i;
                    bestScore = score;
                }
            }
            return best;
        }
    }
}
