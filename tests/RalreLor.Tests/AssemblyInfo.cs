using Xunit;

// UDP port 28990, the working folder and the program's statics are process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
