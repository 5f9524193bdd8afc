using Xunit;

// Mono's WinForms and the shared servers don't bear tests running side by side: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
