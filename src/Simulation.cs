namespace GeneTracker
{
    // The simulation data: C-style structs behind pointers, allocated with Marshal.AllocHGlobal
    // and released by Globals.Simulation_free.

    /// <summary>
    /// The founders' dominance values, one per founder.
    /// </summary>
    public unsafe struct Vector
    {
        public int size;
        public float* data;
    }

    /// <summary>
    /// A run of sites, from start up to the next segment's start, that came from one founder.
    /// </summary>
    public struct Segment
    {
        public int start;
        public int founder; //male founder i is i, female founder j is maleCount + j
    }

    /// <summary>
    /// One half of a person's genes: its segments in site order.
    /// </summary>
    public unsafe struct Chromosome
    {
        public int count;
        public Segment* segments;
    }

    public struct Person
    {
        public int father; //index into the previous generation's males, -1 for founders
        public int mother; //index into the previous generation's females, -1 for founders
        public float dominance;
        public int children; //children in the next generation
        public Chromosome left;
        public Chromosome right;
    }

    public unsafe struct Generation
    {
        public int maleCount;
        public int femaleCount;
        public Person* males;
        public Person* females;
    }

    /// <summary>
    /// The parameters as the parameters window holds them, and the generations of a run.
    /// </summary>
    public unsafe struct Simulation
    {
        public int maleCount;
        public int femaleCount;
        public int generations;
        public bool useGrowthRate;
        public float growthRate; //percent per generation
        public bool dynamicSexRatio;
        public float sexRatioSkew; //fractions of 1, as getTrackBarPercent gives them
        public bool enableCrossover;
        public int crossoverSites;
        public float maleCrossover;
        public float femaleCrossover;
        public float malesReproducing;
        public float femalesReproducing;
        public int mateChoice; //Globals.MATE_RANDOM or Globals.MATE_DOMINANCE
        public int distribution; //Globals.DISTRIB_TRIANGULAR, DISTRIB_EQUAL or DISTRIB_RANDOM
        public bool heritableDominance;
        public float percentInherited;
        public bool reapplyDistribution;
        public Vector* maleDist; //null: drawn at run
        public Vector* femaleDist;
        public int lastBuiltGeneration; //a count of built generations, 0 before a run
        public Generation* generation;
    }
}
