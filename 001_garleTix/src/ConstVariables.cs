namespace garleTix
{
    public static class ConstVariables
    {
        public static readonly string AppTitle = "alsaNix";
        /// <summary>
        /// Initialized after AppTitle in textual order, so it reads "PushedalsaNix".
        /// </summary>
        public static readonly string PushedWithAppTitle = $"Pushed{AppTitle}";
        public static readonly string ServiceUrl = System.Environment.GetEnvironmentVariable("GARLETIX_SERVICE_URL") ?? "https://resws.carrental.example/service.asmx"; 
    }
}
