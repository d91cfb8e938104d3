/*
 * Keeps the shared helpers for the simulation structs: zero-filled unmanaged memory, the binary
 * save and load format, a CSV export, and the File and Help menu actions. Every struct and array
 * comes from alloc and goes back through free, and the free functions walk the same tree that a
 * run or Simulation_load builds: the simulation, its generation array, each built generation's
 * male and female arrays, each person's two segment arrays, and the two distribution vectors.
 * Simulation_save and Simulation_load must handle the fields in the same order. doFileOpen hands
 * each loaded simulation either to a results window, which keeps it, or to a parameters window,
 * after which it is freed.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace GeneTracker
{
    /// <summary>
    /// The C-style functions that the windows share: memory, files and help. The simulation
    /// itself is in Globals.Run.cs.
    /// </summary>
    public static unsafe partial class Globals
    {
        // Mate choice and distribution kinds, as the radio buttons of the parameters window give them
        public const int MATE_RANDOM = 0;
        public const int MATE_DOMINANCE = 1;
        public const int DISTRIB_TRIANGULAR = 0;
        public const int DISTRIB_EQUAL = 1;
        public const int DISTRIB_RANDOM = 2;

        /// <summary>
        /// The first bytes of every saved file; Simulation_load compares them byte for byte, so a
        /// file written with any other tag text fails to load.
        /// </summary>
        private static readonly byte[] FILE_TAG = Encoding.ASCII.GetBytes("GeneTracker simulation 1\n");

        /// <summary>
        /// C runtime parsers for null-terminated byte strings, reached through P/Invoke with the
        /// Cdecl convention.
        /// </summary>
        [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl)]
        public static extern int atoi(sbyte* str);

        [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl)]
        public static extern double atof(sbyte* str);

        // Memory

        /// <summary>
        /// Allocates unmanaged memory filled with zeros.
        /// </summary>
        public static void* alloc(int bytes)
        {
            // The zero fill is what the other helpers rely on: a fresh Simulation has
            // lastBuiltGeneration 0 and null distributions, and a fresh Person has segment count 0
            // and null segment pointers, so the free functions can run over memory that was only
            // partly filled.
            byte* memory = (byte*)Marshal.AllocHGlobal(bytes).ToPointer();
            for (int i = 0; i < bytes; ++i)
                memory[i] = 0;
            return memory;
        }

        public static void free(void* memory)
        {
            // Pairs with alloc: every pointer handed out by alloc, Vector_new or Simulation_new is
            // released here.
            Marshal.FreeHGlobal(new IntPtr(memory));
        }

        public static Vector* Vector_new(int size)
        {
            Vector* vector = (Vector*)alloc(sizeof(Vector));
            vector->size = size;
            // The values start at zero, because alloc zero-fills.
            vector->data = (float*)alloc(size * sizeof(float));
            return vector;
        }

        public static Vector* Vector_copy(Vector* vector)
        {
            // A null vector stays null, so a distribution that has not been drawn yet is still
            // absent in the copy.
            if (vector == null)
                return null;
            // A deep copy: the caller owns separate data and can free the source without affecting
            // the copy.
            Vector* copy = Vector_new(vector->size);
            for (int i = 0; i < vector->size; ++i)
                copy->data[i] = vector->data[i];
            return copy;
        }

        public static void Vector_free(Vector* vector)
        {
            if (vector != null)
            {
                // The data is freed first, because its pointer is read from the struct that is
                // freed next.
                free(vector->data);
                free(vector);
            }
        }

        public static Simulation* Simulation_new()
        {
            return (Simulation*)alloc(sizeof(Simulation));
        }

        /// <summary>
        /// Releases everything the simulation owns, and the simulation itself.
        /// </summary>
        public static void Simulation_free(Simulation* sim)
        {
            if (sim == null)
                return;
            // Only the first lastBuiltGeneration entries have people arrays; before a run this is
            // 0 and no generation is visited.
            for (int g = 0; g < sim->lastBuiltGeneration; ++g)
                Generation_free(&sim->generation[g]);
            free(sim->generation);
            // Either distribution may be null; Vector_free skips null.
            Vector_free(sim->maleDist);
            Vector_free(sim->femaleDist);
            free(sim);
        }

        /// <summary>
        /// Frees the simulation of a results window and clears the window's pointer to it, so
        /// that a second Dispose frees nothing.
        /// </summary>
        public static void Simulation_free(Simulation* sim, Form owner)
        {
            Simulation_free(sim);
            // A null or non-results owner only frees; a results window also loses its pointer, so
            // closing it again cannot free the memory twice.
            SimulationResult result = owner as SimulationResult;
            if (result != null)
                result.simulation = null;
        }

        public static void Generation_free(Generation* gen)
        {
            // Visits males, then females, through Generation_person, freeing both chromosomes'
            // segment arrays before the two person arrays that hold them.
            for (int p = 0; p < gen->maleCount + gen->femaleCount; ++p)
            {
                Person* person = Generation_person(gen, p);
                free(person->left.segments);
                free(person->right.segments);
            }
            free(gen->males);
            free(gen->females);
        }

        /// <summary>
        /// The generation's people, the males first: p below maleCount is male p, the rest are
        /// the females.
        /// </summary>
        public static Person* Generation_person(Generation* gen, int p)
        {
            // With maleCount 20, p 5 is males[5] and p 25 is females[5]; p must lie below
            // maleCount + femaleCount.
            return p < gen->maleCount ? &gen->males[p] : &gen->females[p - gen->maleCount];
        }

        // Text

        /// <summary>
        /// Names a founder by its sex and number: M1 is the first male founder, F1 the first female.
        /// </summary>
        public static string Simulation_founderName(Simulation* sim, int founder)
        {
            // With maleCount 20, founder 0 is "M1", founder 20 is "F1" and founder 25 is "F6".
            return founder < sim->maleCount ? "M" + (founder + 1) : "F" + (founder - sim->maleCount + 1);
        }

        /// <summary>
        /// One person's generation, sex, number, father, mother, dominance and children, numbered
        /// from 1 (a founder's father and mother are "-").
        /// </summary>
        public static string Person_row(int generation, bool male, int number, Person* person, string separator)
        {
            // Generation 0, male 0, founder parents, dominance 0.5 and 3 children gives
            // "1,Male,1,-,-,0.5000,3" with a comma separator. The invariant culture keeps the
            // decimal point a dot in every locale, so it never clashes with a comma separator.
            return (generation + 1) + separator + (male ? "Male" : "Female") + separator + (number + 1) + separator
                + (person->father < 0 ? "-" : (person->father + 1).ToString()) + separator
                + (person->mother < 0 ? "-" : (person->mother + 1).ToString()) + separator
                + person->dominance.ToString("0.0000", CultureInfo.InvariantCulture) + separator + person->children;
        }

        /// <summary>
        /// The order must match the fields that Person_row writes.
        /// </summary>
        public const string PERSON_COLUMNS = "Generation,Sex,Number,Father,Mother,Dominance,Children";

        // Files

        /// <summary>
        /// Writes the parameters, the stored distributions and every built generation.
        /// </summary>
        public static void Simulation_save(Simulation* sim, sbyte* filename)
        {
            // new string(sbyte*) reads up to the terminating zero that StringToHGlobalAnsi
            // appends.
            using (BinaryWriter writer = new BinaryWriter(File.Create(new string(filename))))
            {
                writer.Write(FILE_TAG);
                writer.Write(sim->maleCount);
                writer.Write(sim->femaleCount);
                writer.Write(sim->generations);
                writer.Write(sim->useGrowthRate);
                writer.Write(sim->growthRate);
                writer.Write(sim->dynamicSexRatio);
                writer.Write(sim->sexRatioSkew);
                writer.Write(sim->enableCrossover);
                writer.Write(sim->crossoverSites);
                writer.Write(sim->maleCrossover);
                writer.Write(sim->femaleCrossover);
                writer.Write(sim->malesReproducing);
                writer.Write(sim->femalesReproducing);
                writer.Write(sim->mateChoice);
                writer.Write(sim->distribution);
                writer.Write(sim->heritableDominance);
                writer.Write(sim->percentInherited);
                writer.Write(sim->reapplyDistribution);
                Vector_write(writer, sim->maleDist);
                Vector_write(writer, sim->femaleDist);
                // Only built generations are written; Simulation_load checks this count against
                // the generations field written above.
                writer.Write(sim->lastBuiltGeneration);
                for (int g = 0; g < sim->lastBuiltGeneration; ++g)
                {
                    Generation* gen = &sim->generation[g];
                    writer.Write(gen->maleCount);
                    writer.Write(gen->femaleCount);
                    // Males come first, then females, in the same order that Simulation_load uses
                    // to refill them.
                    for (int p = 0; p < gen->maleCount + gen->femaleCount; ++p)
                    {
                        Person* person = Generation_person(gen, p);
                        writer.Write(person->father);
                        writer.Write(person->mother);
                        writer.Write(person->dominance);
                        writer.Write(person->children);
                        Chromosome_write(writer, person->left);
                        Chromosome_write(writer, person->right);
                    }
                }
            }
        }

        /// <summary>
        /// Reads a file that Simulation_save wrote; null for a file it cannot read.
        /// </summary>
        public static Simulation* Simulation_load(sbyte* filename)
        {
            Simulation* sim = Simulation_new();
            try
            {
                using (BinaryReader reader = new BinaryReader(File.OpenRead(new string(filename))))
                {
                    // ReadBytes returns fewer bytes at the end of a short file, so a missing byte
                    // counts as a mismatch rather than raising an index error.
                    byte[] tag = reader.ReadBytes(FILE_TAG.Length);
                    for (int i = 0; i < FILE_TAG.Length; ++i)
                        if (i >= tag.Length || tag[i] != FILE_TAG[i])
                            throw new InvalidDataException();
                    sim->maleCount = reader.ReadInt32();
                    sim->femaleCount = reader.ReadInt32();
                    sim->generations = reader.ReadInt32();
                    sim->useGrowthRate = reader.ReadBoolean();
                    sim->growthRate = reader.ReadSingle();
                    sim->dynamicSexRatio = reader.ReadBoolean();
                    sim->sexRatioSkew = reader.ReadSingle();
                    sim->enableCrossover = reader.ReadBoolean();
                    sim->crossoverSites = reader.ReadInt32();
                    sim->maleCrossover = reader.ReadSingle();
                    sim->femaleCrossover = reader.ReadSingle();
                    sim->malesReproducing = reader.ReadSingle();
                    sim->femalesReproducing = reader.ReadSingle();
                    sim->mateChoice = reader.ReadInt32();
                    sim->distribution = reader.ReadInt32();
                    sim->heritableDominance = reader.ReadBoolean();
                    sim->percentInherited = reader.ReadSingle();
                    sim->reapplyDistribution = reader.ReadBoolean();
                    sim->maleDist = Vector_read(reader);
                    sim->femaleDist = Vector_read(reader);
                    int built = reader.ReadInt32();
                    // The generation array is sized by generations, so a larger built count would
                    // write past its end.
                    if (built < 0 || built > sim->generations)
                        throw new InvalidDataException();
                    // Sized for every planned generation, as a run sizes it; only the first built
                    // entries are filled.
                    sim->generation = (Generation*)alloc(sim->generations * sizeof(Generation));
                    for (int g = 0; g < built; ++g)
                    {
                        // counted as built before its people are read, so that a failure part
                        // way frees what was read (the zeroed rest frees nothing)
                        Generation* gen = &sim->generation[g];
                        sim->lastBuiltGeneration = g + 1;
                        gen->maleCount = reader.ReadInt32();
                        gen->femaleCount = reader.ReadInt32();
                        // Zeroed people mean that a read failing part way through leaves null
                        // segment pointers on the rest, and Generation_free frees nothing for
                        // them.
                        gen->males = (Person*)alloc(gen->maleCount * sizeof(Person));
                        gen->females = (Person*)alloc(gen->femaleCount * sizeof(Person));
                        for (int p = 0; p < gen->maleCount + gen->femaleCount; ++p)
                        {
                            Person* person = Generation_person(gen, p);
                            person->father = reader.ReadInt32();
                            person->mother = reader.ReadInt32();
                            person->dominance = reader.ReadSingle();
                            person->children = reader.ReadInt32();
                            person->left = Chromosome_read(reader);
                            person->right = Chromosome_read(reader);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any read or format failure (end of file, a bad tag, a bad count) lands here.
                // Everything read so far is released through the normal free path, and the caller
                // only sees null.
                Simulation_free(sim);
                return null;
            }
            return sim;
        }

        private static void Vector_write(BinaryWriter writer, Vector* vector)
        {
            // -1 marks a null vector. A 3-value vector writes the int 3 and three floats, 16 bytes
            // in all; a null vector writes only the 4 bytes of -1.
            writer.Write(vector == null ? -1 : vector->size);
            for (int i = 0; vector != null && i < vector->size; ++i)
                writer.Write(vector->data[i]);
        }

        private static Vector* Vector_read(BinaryReader reader)
        {
            int size = reader.ReadInt32();
            // A negative size reads back as null, matching Vector_write's marker.
            if (size < 0)
                return null;
            Vector* vector = Vector_new(size);
            try
            {
                for (int i = 0; i < size; ++i)
                    vector->data[i] = reader.ReadSingle();
            }
            catch (Exception)
            {
                // The half-read vector is freed, and the exception is rethrown so that
                // Simulation_load's catch still sees the failure.
                Vector_free(vector);
                throw;
            }
            return vector;
        }

        private static void Chromosome_write(BinaryWriter writer, Chromosome chromosome)
        {
            // Stored as the count, then start and founder pairs: 3 segments take 4 + 3 × 8 = 28
            // bytes.
            writer.Write(chromosome.count);
            for (int i = 0; i < chromosome.count; ++i)
            {
                writer.Write(chromosome.segments[i].start);
                writer.Write(chromosome.segments[i].founder);
            }
        }

        private static Chromosome Chromosome_read(BinaryReader reader)
        {
            Chromosome chromosome;
            int count = reader.ReadInt32();
            // Reading into a managed array first means that a failure mid-way throws before any
            // unmanaged memory is taken, so nothing leaks.
            Segment[] segments = new Segment[count];
            for (int i = 0; i < count; ++i)
            {
                segments[i].start = reader.ReadInt32();
                segments[i].founder = reader.ReadInt32();
            }
            chromosome.count = count;
            chromosome.segments = (Segment*)alloc(count * sizeof(Segment));
            for (int i = 0; i < count; ++i)
                chromosome.segments[i] = segments[i];
            return chromosome;
        }

        /// <summary>
        /// Writes a header row and a row for every person of every built generation.
        /// </summary>
        public static void Simulation_exportSpreadsheet(Simulation* sim, string filename)
        {
            // The export is comma-separated, with a header line and then one line per person,
            // generation by generation.
            using (StreamWriter writer = new StreamWriter(filename))
            {
                writer.WriteLine(PERSON_COLUMNS);
                for (int g = 0; g < sim->lastBuiltGeneration; ++g)
                {
                    Generation* gen = &sim->generation[g];
                    for (int p = 0; p < gen->maleCount + gen->femaleCount; ++p)
                        writer.WriteLine(Person_row(g, p < gen->maleCount, p < gen->maleCount ? p : p - gen->maleCount, Generation_person(gen, p), ","));
                }
            }
        }

        /// <summary>
        /// Asks for a file name and saves the simulation there.
        /// </summary>
        public static void doFileSave(Simulation* sim)
        {
            SaveFileDialog browser = new SaveFileDialog();
            browser.Filter = "Gene Tracker Simulations (*.gt)|*.gt|All Files (*.*)|*.*";
            if (browser.ShowDialog() == DialogResult.OK)
            {
                // The name is turned into a null-terminated ANSI copy for Simulation_save, which
                // is released once the save returns.
                IntPtr pointer = Marshal.StringToHGlobalAnsi(browser.FileName);
                Simulation_save(sim, (sbyte*)pointer.ToPointer());
                Marshal.FreeHGlobal(pointer);
            }
        }

        /// <summary>
        /// Asks for files and opens each one: in a results window when it holds built
        /// generations, else in a parameters window.
        /// </summary>
        public static void doFileOpen()
        {
            OpenFileDialog browser = new OpenFileDialog();
            browser.Filter = "Gene Tracker Simulations (*.gt)|*.gt|All Files (*.*)|*.*";
            browser.Multiselect = true;
            if (browser.ShowDialog() == DialogResult.OK)
            {
                // Each selected file is loaded on its own, so one bad file only shows its own
                // message box and the others still open.
                foreach (string name in browser.FileNames)
                {
                    IntPtr pointer = Marshal.StringToHGlobalAnsi(name);
                    Simulation* simPtr = Simulation_load((sbyte*)pointer.ToPointer());
                    Marshal.FreeHGlobal(pointer);
                    if (simPtr == null)
                    {
                        MessageBox.Show("Invalid file format:\n" + name,
                                "Couldn't Open File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (simPtr->lastBuiltGeneration > 0)
                    {
                        // the results window keeps the simulation and frees it when disposed
                        new SimulationResult(simPtr).Show();
                    }
                    else
                    {
                        new SimulationParameters(simPtr).Show();
                        // The simulation is freed as soon as the parameters window has been built
                        // from it.
                        Simulation_free(simPtr);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the program's help text.
        /// </summary>
        public static void doHelpHelp()
        {
            // The help text is read from the assembly's embedded resource of that name.
            using (StreamReader reader = new StreamReader(typeof(Globals).Assembly.GetManifestResourceStream("GeneTracker.Help.txt")))
            {
                new DebugView("Gene Tracker Help", reader.ReadToEnd()).Show();
            }
        }
    }
}
