namespace HCSAnalyzer.jp.genome.soap {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="SOAP/KEGG")]
    public class Definition {
        
        private string entry_idField;
        
        private string definitionField;
        
        public string entry_id {
            get {
                return this.entry_idField;
            }
            set {
                this.entry_idField = value;
            }
        }
        
        public string definition {
            get {
                return this.definitionField;
            }
            set {
                this.definitionField = value;
            }
        }
    }
    
    public partial class KEGG : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public void search_glycans_by_massAsync(float mass, float range, object userState) {
            if ((this.search_glycans_by_massOperationCompleted == null)) {
                this.search_glycans_by_massOperationCompleted = new System.Threading.SendOrPostCallback(this.Onsearch_glycans_by_massOperationCompleted);
            }
            this.InvokeAsync("search_glycans_by_mass", new object[] {
                        mass,
                        range}, this.search_glycans_by_massOperationCompleted, userState);
        }
        
        private void Onsearch_glycans_by_massOperationCompleted(object arg) {
            if ((this.search_glycans_by_massCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.search_glycans_by_massCompletedHandler(this, new search_glycans_by_massCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#search_glycans_by_composition", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] search_glycans_by_composition(string composition) {
            object[] results = this.Invoke("search_glycans_by_composition", new object[] {
                        composition});
            return ((string[])(results[0]));
        }
        
        public void search_glycans_by_compositionAsync(string composition) {
            this.search_glycans_by_compositionAsync(composition, null);
        }
        
        public void search_glycans_by_compositionAsync(string composition, object userState) {
            if ((this.search_glycans_by_compositionOperationCompleted == null)) {
                this.search_glycans_by_compositionOperationCompleted = new System.Threading.SendOrPostCallback(this.Onsearch_glycans_by_compositionOperationCompleted);
            }
            this.InvokeAsync("search_glycans_by_composition", new object[] {
                        composition}, this.search_glycans_by_compositionOperationCompleted, userState);
        }
        
        private void Onsearch_glycans_by_compositionOperationCompleted(object arg) {
            if ((this.search_glycans_by_compositionCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.search_glycans_by_compositionCompletedHandler(this, new search_glycans_by_compositionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#search_compounds_by_subcomp", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public StructureAlignment[] search_compounds_by_subcomp(string mol, int offset, int limit) {
            object[] results = this.Invoke("search_compounds_by_subcomp", new object[] {
                        mol,
                        offset,
                        limit});
            return ((StructureAlignment[])(results[0]));
        }
        
        public void search_compounds_by_subcompAsync(string mol, int offset, int limit) {
            this.search_compounds_by_subcompAsync(mol, offset, limit, null);
        }
        
        public void search_compounds_by_subcompAsync(string mol, int offset, int limit, object userState) {
            if ((this.search_compounds_by_subcompOperationCompleted == null)) {
                this.search_compounds_by_subcompOperationCompleted = new System.Threading.SendOrPostCallback(this.Onsearch_compounds_by_subcompOperationCompleted);
            }
            this.InvokeAsync("search_compounds_by_subcomp", new object[] {
                        mol,
                        offset,
                        limit}, this.search_compounds_by_subcompOperationCompleted, userState);
        }
        
        private void Onsearch_compounds_by_subcompOperationCompleted(object arg) {
            if ((this.search_compounds_by_subcompCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.search_compounds_by_subcompCompletedHandler(this, new search_compounds_by_subcompCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#search_glycans_by_kcam", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public StructureAlignment[] search_glycans_by_kcam(string kcf, string program, string option, int offset, int limit) {
            object[] results = this.Invoke("search_glycans_by_kcam", new object[] {
                        kcf,
                        program,
                        option,
                        offset,
                        limit});
            return ((StructureAlignment[])(results[0]));
        }
        
        public void search_glycans_by_kcamAsync(string kcf, string program, string option, int offset, int limit) {
            this.search_glycans_by_kcamAsync(kcf, program, option, offset, limit, null);
        }
        
        public void search_glycans_by_kcamAsync(string kcf, string program, string option, int offset, int limit, object userState) {
            if ((this.search_glycans_by_kcamOperationCompleted == null)) {
                this.search_glycans_by_kcamOperationCompleted = new System.Threading.SendOrPostCallback(this.Onsearch_glycans_by_kcamOperationCompleted);
            }
            this.InvokeAsync("search_glycans_by_kcam", new object[] {
                        kcf,
                        program,
                        option,
                        offset,
                        limit}, this.search_glycans_by_kcamOperationCompleted, userState);
        }
        
        private void Onsearch_glycans_by_kcamOperationCompleted(object arg) {
            if ((this.search_glycans_by_kcamCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.search_glycans_by_kcamCompletedHandler(this, new search_glycans_by_kcamCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_linkdb_between_databases", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public LinkDBRelation[] get_linkdb_between_databases(string from_db, string to_db, int offset, int limit) {
            object[] results = this.Invoke("get_linkdb_between_databases", new object[] {
                        from_db,
                        to_db,
                        offset,
                        limit});
            return ((LinkDBRelation[])(results[0]));
        }
        
        public void get_linkdb_between_databasesAsync(string from_db, string to_db, int offset, int limit) {
            this.get_linkdb_between_databasesAsync(from_db, to_db, offset, limit, null);
        }
        
        public void get_linkdb_between_databasesAsync(string from_db, string to_db, int offset, int limit, object userState) {
            if ((this.get_linkdb_between_databasesOperationCompleted == null)) {
                this.get_linkdb_between_databasesOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_linkdb_between_databasesOperationCompleted);
            }
            this.InvokeAsync("get_linkdb_between_databases", new object[] {
                        from_db,
                        to_db,
                        offset,
                        limit}, this.get_linkdb_between_databasesOperationCompleted, userState);
        }
        
        private void Onget_linkdb_between_databasesOperationCompleted(object arg) {
            if ((this.get_linkdb_between_databasesCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_linkdb_between_databasesCompletedHandler(this, new get_linkdb_between_databasesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#search_drugs_by_name", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] search_drugs_by_name(string name) {
            object[] results = this.Invoke("search_drugs_by_name", new object[] {
                        name});
            return ((string[])(results[0]));
        }
        
        public void search_drugs_by_nameAsync(string name) {
            this.search_drugs_by_nameAsync(name, null);
        }
        
        public void search_drugs_by_nameAsync(string name, object userState) {
            if ((this.search_drugs_by_nameOperationCompleted == null)) {
                this.search_drugs_by_nameOperationCompleted = new System.Threading.SendOrPostCallback(this.Onsearch_drugs_by_nameOperationCompleted);
            }
            this.InvokeAsync("search_drugs_by_name", new object[] {
                        name}, this.search_drugs_by_nameOperationCompleted, userState);
        }
        
        private void Onsearch_drugs_by_nameOperationCompleted(object arg) {
            if ((this.search_drugs_by_nameCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.search_drugs_by_nameCompletedHandler(this, new search_drugs_by_nameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#search_drugs_by_composition", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] search_drugs_by_composition(string composition) {
            object[] results = this.Invoke("search_drugs_by_composition", new object[] {
                        composition});
            return ((string[])(results[0]));
        }
        
        public void search_drugs_by_compositionAsync(string composition) {
            this.search_drugs_by_compositionAsync(composition, null);
        }
        
        public void search_drugs_by_compositionAsync(string composition, object userState) {
            if ((this.search_drugs_by_compositionOperationCompleted == null)) {
                this.search_drugs_by_compositionOperationCompleted = new System.Threading.SendOrPostCallback(this.Onsearch_drugs_by_compositionOperationCompleted);
            }
            this.InvokeAsync("search_drugs_by_composition", new object[] {
                        composition}, this.search_drugs_by_compositionOperationCompleted, userState);
        }
        
        private void Onsearch_drugs_by_compositionOperationCompleted(object arg) {
            if ((this.search_drugs_by_compositionCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.search_drugs_by_compositionCompletedHandler(this, new search_drugs_by_compositionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#search_drugs_by_mass", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] search_drugs_by_mass(float mass, float range) {
            object[] results = this.Invoke("search_drugs_by_mass", new object[] {
                        mass,
                        range});
            return ((string[])(results[0]));
        }
        
        public void search_drugs_by_massAsync(float mass, float range) {
            this.search_drugs_by_massAsync(mass, range, null);
        }
        
        public void search_drugs_by_massAsync(float mass, float range, object userState) {
            if ((this.search_drugs_by_massOperationCompleted == null)) {
                this.search_drugs_by_massOperationCompleted = new System.Threading.SendOrPostCallback(this.Onsearch_drugs_by_massOperationCompleted);
            }
            this.InvokeAsync("search_drugs_by_mass", new object[] {
                        mass,
                        range}, this.search_drugs_by_massOperationCompleted, userState);
        }
        
        private void Onsearch_drugs_by_massOperationCompleted(object arg) {
            if ((this.search_drugs_by_massCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.search_drugs_by_massCompletedHandler(this, new search_drugs_by_massCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#search_drugs_by_subcomp", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public StructureAlignment[] search_drugs_by_subcomp(string mol, int offset, int limit) {
            object[] results = this.Invoke("search_drugs_by_subcomp", new object[] {
                        mol,
                        offset,
                        limit});
            return ((StructureAlignment[])(results[0]));
        }
        
        public void search_drugs_by_subcompAsync(string mol, int offset, int limit) {
            this.search_drugs_by_subcompAsync(mol, offset, limit, null);
        }
        
        public void search_drugs_by_subcompAsync(string mol, int offset, int limit, object userState) {
            if ((this.search_drugs_by_subcompOperationCompleted == null)) {
                this.search_drugs_by_subcompOperationCompleted = new System.Threading.SendOrPostCallback(this.Onsearch_drugs_by_subcompOperationCompleted);
            }
            this.InvokeAsync("search_drugs_by_subcomp", new object[] {
                        mol,
                        offset,
                        limit}, this.search_drugs_by_subcompOperationCompleted, userState);
        }
        
        private void Onsearch_drugs_by_subcompOperationCompleted(object arg) {
            if ((this.search_drugs_by_subcompCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.search_drugs_by_subcompCompletedHandler(this, new search_drugs_by_subcompCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_references_by_pathway", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public int[] get_references_by_pathway(string pathway_id) {
            object[] results = this.Invoke("get_references_by_pathway", new object[] {
                        pathway_id});
            return ((int[])(results[0]));
        }
        
        public void get_references_by_pathwayAsync(string pathway_id) {
            this.get_references_by_pathwayAsync(pathway_id, null);
        }
        
        public void get_references_by_pathwayAsync(string pathway_id, object userState) {
            if ((this.get_references_by_pathwayOperationCompleted == null)) {
                this.get_references_by_pathwayOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_references_by_pathwayOperationCompleted);
            }
            this.InvokeAsync("get_references_by_pathway", new object[] {
                        pathway_id}, this.get_references_by_pathwayOperationCompleted, userState);
        }
        
        private void Onget_references_by_pathwayOperationCompleted(object arg) {
            if ((this.get_references_by_pathwayCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_references_by_pathwayCompletedHandler(this, new get_references_by_pathwayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_drugs_by_pathway", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] get_drugs_by_pathway(string pathway_id) {
            object[] results = this.Invoke("get_drugs_by_pathway", new object[] {
                        pathway_id});
            return ((string[])(results[0]));
        }
        
        public void get_drugs_by_pathwayAsync(string pathway_id) {
            this.get_drugs_by_pathwayAsync(pathway_id, null);
        }
        
        public void get_drugs_by_pathwayAsync(string pathway_id, object userState) {
            if ((this.get_drugs_by_pathwayOperationCompleted == null)) {
                this.get_drugs_by_pathwayOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_drugs_by_pathwayOperationCompleted);
            }
            this.InvokeAsync("get_drugs_by_pathway", new object[] {
                        pathway_id}, this.get_drugs_by_pathwayOperationCompleted, userState);
        }
        
        private void Onget_drugs_by_pathwayOperationCompleted(object arg) {
            if ((this.get_drugs_by_pathwayCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_drugs_by_pathwayCompletedHandler(this, new get_drugs_by_pathwayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_pathways_by_drugs", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] get_pathways_by_drugs(string[] drug_id_list) {
            object[] results = this.Invoke("get_pathways_by_drugs", new object[] {
                        drug_id_list});
            return ((string[])(results[0]));
        }
        
        public void get_pathways_by_drugsAsync(string[] drug_id_list) {
            this.get_pathways_by_drugsAsync(drug_id_list, null);
        }
        
        public void get_pathways_by_drugsAsync(string[] drug_id_list, object userState) {
            if ((this.get_pathways_by_drugsOperationCompleted == null)) {
                this.get_pathways_by_drugsOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_pathways_by_drugsOperationCompleted);
            }
            this.InvokeAsync("get_pathways_by_drugs", new object[] {
                        drug_id_list}, this.get_pathways_by_drugsOperationCompleted, userState);
        }
        
        private void Onget_pathways_by_drugsOperationCompleted(object arg) {
            if ((this.get_pathways_by_drugsCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_pathways_by_drugsCompletedHandler(this, new get_pathways_by_drugsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class list_databasesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal list_databasesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Definition[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Definition[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class list_organismsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal list_organismsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Definition[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Definition[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class list_pathwaysCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal list_pathwaysCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Definition[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Definition[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class list_ko_classesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal list_ko_classesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Definition[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Definition[])(this.results[0]));
            }
        }
    }
    
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="SOAP/KEGG")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    public class LinkDBRelation {
        
        private string entry_id1Field;
        
        private string entry_id2Field;
        
        private string typeField;
        
        private string pathField;
        
        public string entry_id1 {
            get {
                return this.entry_id1Field;
            }
            set {
                this.entry_id1Field = value;
            }
        }
        
        public string entry_id2 {
            get {
                return this.entry_id2Field;
            }
            set {
                this.entry_id2Field = value;
            }
        }
        
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public string path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
    }
    
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="SOAP/KEGG")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    public class StructureAlignment {
        
        private string target_idField;
        
        private float scoreField;
        
        private int[] query_nodesField;
        
        private int[] target_nodesField;
        
        public string target_id {
            get {
                return this.target_idField;
            }
            set {
                this.target_idField = value;
            }
        }
        
        public float score {
            get {
                return this.scoreField;
            }
            set {
                this.scoreField = value;
            }
        }
        
        public int[] query_nodes {
            get {
                return this.query_nodesField;
            }
            set {
                this.query_nodesField = value;
            }
        }
        
        public int[] target_nodes {
            get {
                return this.target_nodesField;
            }
            set {
                this.target_nodesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="SOAP/KEGG")]
    public class Subtype {
        
        private string relationField;
        
        private int element_idField;
        
        private string typeField;
        
        public string relation {
            get {
                return this.relationField;
            }
            set {
                this.relationField = value;
            }
        }
        
        public int element_id {
            get {
                return this.element_idField;
            }
            set {
                this.element_idField = value;
            }
        }
        
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class bfindCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal bfindCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="SOAP/KEGG")]
    public class PathwayElement {
        
        private int element_idField;
        
        private string typeField;
        
        private string[] namesField;
        
        private int[] componentsField;
        
        public int element_id {
            get {
                return this.element_idField;
            }
            set {
                this.element_idField = value;
            }
        }
        
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public string[] names {
            get {
                return this.namesField;
            }
            set {
                this.namesField = value;
            }
        }
        
        public int[] components {
            get {
                return this.componentsField;
            }
            set {
                this.componentsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class bgetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal bgetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class binfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal binfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="SOAP/KEGG")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    public class MotifResult {
        
        private string motif_idField;
        
        private string definitionField;
        
        private string genes_idField;
        
        private int start_positionField;
        
        private int end_positionField;
        
        private float scoreField;
        
        private double evalueField;
        
        public string motif_id {
            get {
                return this.motif_idField;
            }
            set {
                this.motif_idField = value;
            }
        }
        
        public string definition {
            get {
                return this.definitionField;
            }
            set {
                this.definitionField = value;
            }
        }
        
        public string genes_id {
            get {
                return this.genes_idField;
            }
            set {
                this.genes_idField = value;
            }
        }
        
        public int start_position {
            get {
                return this.start_positionField;
            }
            set {
                this.start_positionField = value;
            }
        }
        
        public int end_position {
            get {
                return this.end_positionField;
            }
            set {
                this.end_positionField = value;
            }
        }
        
        public float score {
            get {
                return this.scoreField;
            }
            set {
                this.scoreField = value;
            }
        }
        
        public double evalue {
            get {
                return this.evalueField;
            }
            set {
                this.evalueField = value;
            }
        }
    }
    
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="SOAP/KEGG")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    public class SSDBRelation {
        
        private string genes_id1Field;
        
        private string genes_id2Field;
        
        private int sw_scoreField;
        
        private float bit_scoreField;
        
        private float identityField;
        
        private int overlapField;
        
        private int start_position1Field;
        
        private int end_position1Field;
        
        private int start_position2Field;
        
        private int end_position2Field;
        
        private bool best_flag_1to2Field;
        
        private bool best_flag_2to1Field;
        
        private string definition1Field;
        
        private string definition2Field;
        
        private int length1Field;
        
        private int length2Field;
        
        public string genes_id1 {
            get {
                return this.genes_id1Field;
            }
            set {
                this.genes_id1Field = value;
            }
        }
        
        public string genes_id2 {
            get {
                return this.genes_id2Field;
            }
            set {
                this.genes_id2Field = value;
            }
        }
        
        public int sw_score {
            get {
                return this.sw_scoreField;
            }
            set {
                this.sw_scoreField = value;
            }
        }
        
        public float bit_score {
            get {
                return this.bit_scoreField;
            }
            set {
                this.bit_scoreField = value;
            }
        }
        
        public float identity {
            get {
                return this.identityField;
            }
            set {
                this.identityField = value;
            }
        }
        
        public int overlap {
            get {
                return this.overlapField;
            }
            set {
                this.overlapField = value;
            }
        }
        
        public int start_position1 {
            get {
                return this.start_position1Field;
            }
            set {
                this.start_position1Field = value;
            }
        }
        
        public int end_position1 {
            get {
                return this.end_position1Field;
            }
            set {
                this.end_position1Field = value;
            }
        }
        
        public int start_position2 {
            get {
                return this.start_position2Field;
            }
            set {
                this.start_position2Field = value;
            }
        }
        
        public int end_position2 {
            get {
                return this.end_position2Field;
            }
            set {
                this.end_position2Field = value;
            }
        }
        
        public bool best_flag_1to2 {
            get {
                return this.best_flag_1to2Field;
            }
            set {
                this.best_flag_1to2Field = value;
            }
        }
        
        public bool best_flag_2to1 {
            get {
                return this.best_flag_2to1Field;
            }
            set {
                this.best_flag_2to1Field = value;
            }
        }
        
        public string definition1 {
            get {
                return this.definition1Field;
            }
            set {
                this.definition1Field = value;
            }
        }
        
        public string definition2 {
            get {
                return this.definition2Field;
            }
            set {
                this.definition2Field = value;
            }
        }
        
        public int length1 {
            get {
                return this.length1Field;
            }
            set {
                this.length1Field = value;
            }
        }
        
        public int length2 {
            get {
                return this.length2Field;
            }
            set {
                this.length2Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="SOAP/KEGG")]
    public class PathwayElementRelation {
        
        private int element_id1Field;
        
        private int element_id2Field;
        
        private string typeField;
        
        private Subtype[] subtypesField;
        
        public int element_id1 {
            get {
                return this.element_id1Field;
            }
            set {
                this.element_id1Field = value;
            }
        }
        
        public int element_id2 {
            get {
                return this.element_id2Field;
            }
            set {
                this.element_id2Field = value;
            }
        }
        
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public Subtype[] subtypes {
            get {
                return this.subtypesField;
            }
            set {
                this.subtypesField = value;
            }
        }
    }
}
