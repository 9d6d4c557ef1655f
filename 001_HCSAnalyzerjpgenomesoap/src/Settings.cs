namespace HCSAnalyzer.Properties {
    
    
    internal sealed class Settings {
        
        private static Settings defaultInstance = new Settings();
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Always this fixed local address; no stored or user setting changes it.
        /// </summary>
        public string HCSAnalyzer_jp_genome_soap_KEGG {
            get {
                return "http://localhost:8080/KEGG";
            }
        }
    }
}
