namespace garleTix
{
    public static class ConstVariables
    {
        public static readonly string AppTitle = "alsaNix";
        /// <summary>
        /// Initialized after AppTitle in textual order, so it reads "PushedalsaNix".
        /// </summary>
        public static readonly string PushedWithAppTitle = $"Pushed{AppTitle}";
        public static readonly string ServiceUrl = "https://resws.carrental.example/service.asmx"; 
    }
}
