namespace HCSAnalyzer.jp.genome.soap {
    [System.Xml.Serialization.SoapInclude(typeof(StructureAlignment))]
    [System.Xml.Serialization.SoapInclude(typeof(Subtype))]
    [System.Xml.Serialization.SoapInclude(typeof(PathwayElementRelation))]
    [System.Xml.Serialization.SoapInclude(typeof(SSDBRelation))]
    [System.Xml.Serialization.SoapInclude(typeof(PathwayElement))]
    [System.Xml.Serialization.SoapInclude(typeof(LinkDBRelation))]
    [System.Xml.Serialization.SoapInclude(typeof(MotifResult))]
    [System.Xml.Serialization.SoapInclude(typeof(Definition))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="KEGGBinding", Namespace="SOAP/KEGG")]
    public partial class KEGG : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback list_databasesOperationCompleted;
        
        private System.Threading.SendOrPostCallback list_organismsOperationCompleted;
        
        private System.Threading.SendOrPostCallback list_pathwaysOperationCompleted;
        
        private System.Threading.SendOrPostCallback list_ko_classesOperationCompleted;
        
        private System.Threading.SendOrPostCallback binfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback bgetOperationCompleted;
        
        private System.Threading.SendOrPostCallback bfindOperationCompleted;
        
        private System.Threading.SendOrPostCallback btitOperationCompleted;
        
        private System.Threading.SendOrPostCallback bconvOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_linkdb_by_entryOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_best_neighbors_by_geneOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_best_best_neighbors_by_geneOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_reverse_best_neighbors_by_geneOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_paralogs_by_geneOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_motifs_by_geneOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_genes_by_motifsOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_ko_by_geneOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_ko_by_ko_classOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_genes_by_koOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_genes_by_ko_classOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_elements_by_pathwayOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_element_relations_by_pathwayOperationCompleted;
        
        private System.Threading.SendOrPostCallback color_pathway_by_elementsOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_html_of_colored_pathway_by_elementsOperationCompleted;
        
        private System.Threading.SendOrPostCallback mark_pathway_by_objectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback color_pathway_by_objectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_html_of_marked_pathway_by_objectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_html_of_colored_pathway_by_objectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_genes_by_pathwayOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_enzymes_by_pathwayOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_reactions_by_pathwayOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_pathways_by_genesOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_pathways_by_enzymesOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_pathways_by_reactionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_linked_pathwaysOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_genes_by_enzymeOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_enzymes_by_geneOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_enzymes_by_reactionOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_reactions_by_enzymeOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_genes_by_organismOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_number_of_genes_by_organismOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_reactions_by_glycanOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_reactions_by_compoundOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_enzymes_by_glycanOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_enzymes_by_compoundOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_pathways_by_compoundsOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_pathways_by_glycansOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_compounds_by_pathwayOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_glycans_by_pathwayOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_compounds_by_reactionOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_glycans_by_reactionOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_compounds_by_enzymeOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_glycans_by_enzymeOperationCompleted;
        
        private System.Threading.SendOrPostCallback convert_mol_to_kcfOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_kos_by_pathwayOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_pathways_by_kosOperationCompleted;
        
        private System.Threading.SendOrPostCallback search_compounds_by_nameOperationCompleted;
        
        private System.Threading.SendOrPostCallback search_glycans_by_nameOperationCompleted;
        
        private System.Threading.SendOrPostCallback search_compounds_by_compositionOperationCompleted;
        
        private System.Threading.SendOrPostCallback search_compounds_by_massOperationCompleted;
        
        private System.Threading.SendOrPostCallback search_glycans_by_massOperationCompleted;
        
        private System.Threading.SendOrPostCallback search_glycans_by_compositionOperationCompleted;
        
        private System.Threading.SendOrPostCallback search_compounds_by_subcompOperationCompleted;
        
        private System.Threading.SendOrPostCallback search_glycans_by_kcamOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_linkdb_between_databasesOperationCompleted;
        
        private System.Threading.SendOrPostCallback search_drugs_by_nameOperationCompleted;
        
        private System.Threading.SendOrPostCallback search_drugs_by_compositionOperationCompleted;
        
        private System.Threading.SendOrPostCallback search_drugs_by_massOperationCompleted;
        
        private System.Threading.SendOrPostCallback search_drugs_by_subcompOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_references_by_pathwayOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_drugs_by_pathwayOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_pathways_by_drugsOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        public KEGG() {
            this.Url = global::HCSAnalyzer.Properties.Settings.Default.HCSAnalyzer_jp_genome_soap_KEGG;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event list_databasesCompletedEventHandler list_databasesCompleted;
        
        public event list_organismsCompletedEventHandler list_organismsCompleted;
        
        public event list_pathwaysCompletedEventHandler list_pathwaysCompleted;
        
        public event list_ko_classesCompletedEventHandler list_ko_classesCompleted;
        
        public event binfoCompletedEventHandler binfoCompleted;
        
        public event bgetCompletedEventHandler bgetCompleted;
        
        public event bfindCompletedEventHandler bfindCompleted;
        
        public event btitCompletedEventHandler btitCompleted;
        
        public event bconvCompletedEventHandler bconvCompleted;
        
        public event get_linkdb_by_entryCompletedEventHandler get_linkdb_by_entryCompleted;
        
        public event get_best_neighbors_by_geneCompletedEventHandler get_best_neighbors_by_geneCompleted;
        
        public event get_best_best_neighbors_by_geneCompletedEventHandler get_best_best_neighbors_by_geneCompleted;
        
        public event get_reverse_best_neighbors_by_geneCompletedEventHandler get_reverse_best_neighbors_by_geneCompleted;
        
        public event get_paralogs_by_geneCompletedEventHandler get_paralogs_by_geneCompleted;
        
        public event get_motifs_by_geneCompletedEventHandler get_motifs_by_geneCompleted;
        
        public event get_genes_by_motifsCompletedEventHandler get_genes_by_motifsCompleted;
        
        public event get_ko_by_geneCompletedEventHandler get_ko_by_geneCompleted;
    }
}
