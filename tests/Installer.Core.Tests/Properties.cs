using Xunit;

// The tests share the registry, the installer's singletons and the environment.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
