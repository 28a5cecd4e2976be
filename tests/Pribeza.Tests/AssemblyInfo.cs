using Xunit;

// The form libraries are loaded by name at run time (as the program does, one lodgement at a time);
// Mono's assembly loading is not safe to race from parallel tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
