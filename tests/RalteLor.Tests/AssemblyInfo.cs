// Device, DependencyService, MessagingCenter and Application.Current are process-wide: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
