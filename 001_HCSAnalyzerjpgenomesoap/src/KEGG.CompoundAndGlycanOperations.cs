using System.Diagnostics;
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using System.Web.Services;
using System.ComponentModel;

namespace HCSAnalyzer.jp.genome.soap {
    /// <remarks/>
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(MotifResult))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(PathwayElement))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(PathwayElementRelation))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Subtype))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(StructureAlignment))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(LinkDBRelation))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SSDBRelation))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Definition))]
    public partial class KEGG : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_genes_by_organism", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] get_genes_by_organism(string org, int offset, int limit) {
            // Invoke finds this method by the name string and reads its SOAP attributes from it,
            // so the string must stay equal to the C# method name. The array is matched to the
            // parameters by position, so org, offset and limit must stay in this order.
            object[] results = this.Invoke("get_genes_by_organism", new object[] {
                        org,
                        offset,
                        limit});
            // Element 0 holds the element tagged "return". The cast throws InvalidCastException if
            // the reply deserializes to another type. A null result passes through the cast
            // unchanged, so callers should not assume they get an empty array.
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void get_genes_by_organismAsync(string org, int offset, int limit) {
            // A null userState leaves the caller with no state object of its own for matching this
            // call in the completed event or cancelling it.
            this.get_genes_by_organismAsync(org, offset, limit, null);
        }
        
        /// <remarks/>
        public void get_genes_by_organismAsync(string org, int offset, int limit, object userState) {
            if ((this.get_genes_by_organismOperationCompleted == null)) {
                // The callback is created on the first asynchronous call for this operation and
                // then kept in the field. Every later call reuses the same delegate, which always
                // wraps the same handler method.
                this.get_genes_by_organismOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_genes_by_organismOperationCompleted);
            }
            // userState comes back unchanged in the completed event. It is also the key
            // CancelAsync uses to find an outstanding call, so calls that run at the same time
            // need distinct states to be told apart or cancelled one by one.
            this.InvokeAsync("get_genes_by_organism", new object[] {
                        org,
                        offset,
                        limit}, this.get_genes_by_organismOperationCompleted, userState);
        }
        
        private void Onget_genes_by_organismOperationCompleted(object arg) {
            // With no handler attached, the request still runs to completion, but its result,
            // error and cancellation flag are dropped without notice.
            if ((this.get_genes_by_organismCompletedHandler != null)) {
                // InvokeAsync posts its outcome to the callback as an InvokeCompletedEventArgs, so
                // this cast matches what the base class hands over.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed into the typed event args as
                // received. The handler runs through the synchronization context captured when the
                // call started, which in a forms application is the UI thread.
                this.get_genes_by_organismCompletedHandler(this, new get_genes_by_organismCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_number_of_genes_by_organism", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public int get_number_of_genes_by_organism(string abbr) {
            // Passing the operation name as a string ties it to the method name, as in the other
            // operations. Renaming one without the other makes the call fail at run time rather
            // than at compile time.
            object[] results = this.Invoke("get_number_of_genes_by_organism", new object[] {
                        abbr});
            // This unboxes to int, unlike the array casts in the other operations. It throws
            // NullReferenceException if the reply carries no value, and InvalidCastException if it
            // holds a boxed type other than int, such as long.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void get_number_of_genes_by_organismAsync(string abbr) {
            // This forwards a null userState, so overlapping calls made through this overload
            // cannot be told apart in the completed event.
            this.get_number_of_genes_by_organismAsync(abbr, null);
        }
        
        /// <remarks/>
        public void get_number_of_genes_by_organismAsync(string abbr, object userState) {
            if ((this.get_number_of_genes_by_organismOperationCompleted == null)) {
                this.get_number_of_genes_by_organismOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_number_of_genes_by_organismOperationCompleted);
            }
            // The single abbr argument is wrapped in an array because InvokeAsync takes every
            // operation's arguments as object[].
            this.InvokeAsync("get_number_of_genes_by_organism", new object[] {
                        abbr}, this.get_number_of_genes_by_organismOperationCompleted, userState);
        }
        
        private void Onget_number_of_genes_by_organismOperationCompleted(object arg) {
            if ((this.get_number_of_genes_by_organismCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args wrap the raw results array. Reading the int out of it is left to
                // the args type, not done here.
                this.get_number_of_genes_by_organismCompletedHandler(this, new get_number_of_genes_by_organismCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_reactions_by_glycan", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] get_reactions_by_glycan(string glycan_id) {
            // glycan_id is sent as given. It is not checked for null or format before the request,
            // so any rejection comes back from the server as an exception.
            object[] results = this.Invoke("get_reactions_by_glycan", new object[] {
                        glycan_id});
            // Same cast rule as the other array operations: a reply of another shape throws here,
            // inside the synchronous call.
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void get_reactions_by_glycanAsync(string glycan_id) {
            this.get_reactions_by_glycanAsync(glycan_id, null);
        }
        
        /// <remarks/>
        public void get_reactions_by_glycanAsync(string glycan_id, object userState) {
            if ((this.get_reactions_by_glycanOperationCompleted == null)) {
                this.get_reactions_by_glycanOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_reactions_by_glycanOperationCompleted);
            }
            this.InvokeAsync("get_reactions_by_glycan", new object[] {
                        glycan_id}, this.get_reactions_by_glycanOperationCompleted, userState);
        }
        
        private void Onget_reactions_by_glycanOperationCompleted(object arg) {
            if ((this.get_reactions_by_glycanCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_reactions_by_glycanCompletedHandler(this, new get_reactions_by_glycanCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_reactions_by_compound", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] get_reactions_by_compound(string compound_id) {
            // compound_id is sent as given. The client does not check that it is a compound
            // identifier rather than a glycan one.
            object[] results = this.Invoke("get_reactions_by_compound", new object[] {
                        compound_id});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void get_reactions_by_compoundAsync(string compound_id) {
            this.get_reactions_by_compoundAsync(compound_id, null);
        }
        
        /// <remarks/>
        public void get_reactions_by_compoundAsync(string compound_id, object userState) {
            if ((this.get_reactions_by_compoundOperationCompleted == null)) {
                this.get_reactions_by_compoundOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_reactions_by_compoundOperationCompleted);
            }
            this.InvokeAsync("get_reactions_by_compound", new object[] {
                        compound_id}, this.get_reactions_by_compoundOperationCompleted, userState);
        }
        
        private void Onget_reactions_by_compoundOperationCompleted(object arg) {
            if ((this.get_reactions_by_compoundCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_reactions_by_compoundCompletedHandler(this, new get_reactions_by_compoundCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_enzymes_by_glycan", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] get_enzymes_by_glycan(string glycan_id) {
            // This mirrors get_reactions_by_glycan but names a different remote operation. Copying
            // a method here means updating the action in the attribute, the Invoke string and the
            // handler field together.
            object[] results = this.Invoke("get_enzymes_by_glycan", new object[] {
                        glycan_id});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void get_enzymes_by_glycanAsync(string glycan_id) {
            this.get_enzymes_by_glycanAsync(glycan_id, null);
        }
        
        /// <remarks/>
        public void get_enzymes_by_glycanAsync(string glycan_id, object userState) {
            if ((this.get_enzymes_by_glycanOperationCompleted == null)) {
                this.get_enzymes_by_glycanOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_enzymes_by_glycanOperationCompleted);
            }
            this.InvokeAsync("get_enzymes_by_glycan", new object[] {
                        glycan_id}, this.get_enzymes_by_glycanOperationCompleted, userState);
        }
        
        private void Onget_enzymes_by_glycanOperationCompleted(object arg) {
            if ((this.get_enzymes_by_glycanCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_enzymes_by_glycanCompletedHandler(this, new get_enzymes_by_glycanCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_enzymes_by_compound", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] get_enzymes_by_compound(string compound_id) {
            // The Invoke string, the method name and the action in the attribute must agree.
            // Invoke uses the first two, and the action is sent in the request.
            object[] results = this.Invoke("get_enzymes_by_compound", new object[] {
                        compound_id});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void get_enzymes_by_compoundAsync(string compound_id) {
            this.get_enzymes_by_compoundAsync(compound_id, null);
        }
        
        /// <remarks/>
        public void get_enzymes_by_compoundAsync(string compound_id, object userState) {
            if ((this.get_enzymes_by_compoundOperationCompleted == null)) {
                this.get_enzymes_by_compoundOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_enzymes_by_compoundOperationCompleted);
            }
            this.InvokeAsync("get_enzymes_by_compound", new object[] {
                        compound_id}, this.get_enzymes_by_compoundOperationCompleted, userState);
        }
        
        private void Onget_enzymes_by_compoundOperationCompleted(object arg) {
            if ((this.get_enzymes_by_compoundCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_enzymes_by_compoundCompletedHandler(this, new get_enzymes_by_compoundCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_pathways_by_compounds", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] get_pathways_by_compounds(string[] compound_id_list) {
            // The whole array travels as one SOAP-encoded argument, not one argument per
            // identifier. An empty array is still sent, and what it returns is decided by the
            // server.
            object[] results = this.Invoke("get_pathways_by_compounds", new object[] {
                        compound_id_list});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void get_pathways_by_compoundsAsync(string[] compound_id_list) {
            // This forwards a null userState to the three-argument overload.
            this.get_pathways_by_compoundsAsync(compound_id_list, null);
        }
        
        /// <remarks/>
        public void get_pathways_by_compoundsAsync(string[] compound_id_list, object userState) {
            if ((this.get_pathways_by_compoundsOperationCompleted == null)) {
                this.get_pathways_by_compoundsOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_pathways_by_compoundsOperationCompleted);
            }
            // The array reference is captured in the argument list. Changing its contents before
            // the request is serialized may change what is sent.
            this.InvokeAsync("get_pathways_by_compounds", new object[] {
                        compound_id_list}, this.get_pathways_by_compoundsOperationCompleted, userState);
        }
        
        private void Onget_pathways_by_compoundsOperationCompleted(object arg) {
            if ((this.get_pathways_by_compoundsCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_pathways_by_compoundsCompletedHandler(this, new get_pathways_by_compoundsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_pathways_by_glycans", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] get_pathways_by_glycans(string[] glycan_id_list) {
            // As with compounds, the list goes out as a single encoded array argument. No
            // deduplication or ordering is applied on the client side.
            object[] results = this.Invoke("get_pathways_by_glycans", new object[] {
                        glycan_id_list});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void get_pathways_by_glycansAsync(string[] glycan_id_list) {
            this.get_pathways_by_glycansAsync(glycan_id_list, null);
        }
        
        /// <remarks/>
        public void get_pathways_by_glycansAsync(string[] glycan_id_list, object userState) {
            if ((this.get_pathways_by_glycansOperationCompleted == null)) {
                this.get_pathways_by_glycansOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_pathways_by_glycansOperationCompleted);
            }
            this.InvokeAsync("get_pathways_by_glycans", new object[] {
                        glycan_id_list}, this.get_pathways_by_glycansOperationCompleted, userState);
        }
        
        private void Onget_pathways_by_glycansOperationCompleted(object arg) {
            if ((this.get_pathways_by_glycansCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_pathways_by_glycansCompletedHandler(this, new get_pathways_by_glycansCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_compounds_by_pathway", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] get_compounds_by_pathway(string pathway_id) {
            // pathway_id is passed through as given. Any format the server expects has to be met
            // by the caller.
            object[] results = this.Invoke("get_compounds_by_pathway", new object[] {
                        pathway_id});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void get_compounds_by_pathwayAsync(string pathway_id) {
            this.get_compounds_by_pathwayAsync(pathway_id, null);
        }
        
        /// <remarks/>
        public void get_compounds_by_pathwayAsync(string pathway_id, object userState) {
            if ((this.get_compounds_by_pathwayOperationCompleted == null)) {
                this.get_compounds_by_pathwayOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_compounds_by_pathwayOperationCompleted);
            }
            this.InvokeAsync("get_compounds_by_pathway", new object[] {
                        pathway_id}, this.get_compounds_by_pathwayOperationCompleted, userState);
        }
        
        private void Onget_compounds_by_pathwayOperationCompleted(object arg) {
            if ((this.get_compounds_by_pathwayCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_compounds_by_pathwayCompletedHandler(this, new get_compounds_by_pathwayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_glycans_by_pathway", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] get_glycans_by_pathway(string pathway_id) {
            // This shares its argument shape with get_compounds_by_pathway. Only the operation
            // name tells the two apart, so a typo in the string calls the wrong operation or
            // fails.
            object[] results = this.Invoke("get_glycans_by_pathway", new object[] {
                        pathway_id});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void get_glycans_by_pathwayAsync(string pathway_id) {
            this.get_glycans_by_pathwayAsync(pathway_id, null);
        }
        
        /// <remarks/>
        public void get_glycans_by_pathwayAsync(string pathway_id, object userState) {
            if ((this.get_glycans_by_pathwayOperationCompleted == null)) {
                this.get_glycans_by_pathwayOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_glycans_by_pathwayOperationCompleted);
            }
            this.InvokeAsync("get_glycans_by_pathway", new object[] {
                        pathway_id}, this.get_glycans_by_pathwayOperationCompleted, userState);
        }
        
        private void Onget_glycans_by_pathwayOperationCompleted(object arg) {
            if ((this.get_glycans_by_pathwayCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_glycans_by_pathwayCompletedHandler(this, new get_glycans_by_pathwayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_compounds_by_reaction", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] get_compounds_by_reaction(string reaction_id) {
            // reaction_id is the only argument. The result array is whatever the server lists for
            // that reaction.
            object[] results = this.Invoke("get_compounds_by_reaction", new object[] {
                        reaction_id});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void get_compounds_by_reactionAsync(string reaction_id) {
            this.get_compounds_by_reactionAsync(reaction_id, null);
        }
        
        /// <remarks/>
        public void get_compounds_by_reactionAsync(string reaction_id, object userState) {
            if ((this.get_compounds_by_reactionOperationCompleted == null)) {
                this.get_compounds_by_reactionOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_compounds_by_reactionOperationCompleted);
            }
            this.InvokeAsync("get_compounds_by_reaction", new object[] {
                        reaction_id}, this.get_compounds_by_reactionOperationCompleted, userState);
        }
        
        private void Onget_compounds_by_reactionOperationCompleted(object arg) {
            if ((this.get_compounds_by_reactionCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_compounds_by_reactionCompletedHandler(this, new get_compounds_by_reactionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_glycans_by_reaction", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] get_glycans_by_reaction(string reaction_id) {
            // This is built in the same pattern as get_compounds_by_reaction, with its own
            // completion field and handler so the results of the two never mix.
            object[] results = this.Invoke("get_glycans_by_reaction", new object[] {
                        reaction_id});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void get_glycans_by_reactionAsync(string reaction_id) {
            this.get_glycans_by_reactionAsync(reaction_id, null);
        }
        
        /// <remarks/>
        public void get_glycans_by_reactionAsync(string reaction_id, object userState) {
            if ((this.get_glycans_by_reactionOperationCompleted == null)) {
                this.get_glycans_by_reactionOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_glycans_by_reactionOperationCompleted);
            }
            this.InvokeAsync("get_glycans_by_reaction", new object[] {
                        reaction_id}, this.get_glycans_by_reactionOperationCompleted, userState);
        }
        
        private void Onget_glycans_by_reactionOperationCompleted(object arg) {
            if ((this.get_glycans_by_reactionCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_glycans_by_reactionCompletedHandler(this, new get_glycans_by_reactionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_compounds_by_enzyme", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] get_compounds_by_enzyme(string enzyme_id) {
            // enzyme_id is sent as given. The client does not validate its format.
            object[] results = this.Invoke("get_compounds_by_enzyme", new object[] {
                        enzyme_id});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void get_compounds_by_enzymeAsync(string enzyme_id) {
            this.get_compounds_by_enzymeAsync(enzyme_id, null);
        }
        
        /// <remarks/>
        public void get_compounds_by_enzymeAsync(string enzyme_id, object userState) {
            if ((this.get_compounds_by_enzymeOperationCompleted == null)) {
                this.get_compounds_by_enzymeOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_compounds_by_enzymeOperationCompleted);
            }
            this.InvokeAsync("get_compounds_by_enzyme", new object[] {
                        enzyme_id}, this.get_compounds_by_enzymeOperationCompleted, userState);
        }
        
        private void Onget_compounds_by_enzymeOperationCompleted(object arg) {
            if ((this.get_compounds_by_enzymeCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_compounds_by_enzymeCompletedHandler(this, new get_compounds_by_enzymeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_glycans_by_enzyme", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] get_glycans_by_enzyme(string enzyme_id) {
            // This has its own callback field and handler, so a pending call here is independent
            // of get_compounds_by_enzyme.
            object[] results = this.Invoke("get_glycans_by_enzyme", new object[] {
                        enzyme_id});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void get_glycans_by_enzymeAsync(string enzyme_id) {
            this.get_glycans_by_enzymeAsync(enzyme_id, null);
        }
        
        /// <remarks/>
        public void get_glycans_by_enzymeAsync(string enzyme_id, object userState) {
            if ((this.get_glycans_by_enzymeOperationCompleted == null)) {
                this.get_glycans_by_enzymeOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_glycans_by_enzymeOperationCompleted);
            }
            this.InvokeAsync("get_glycans_by_enzyme", new object[] {
                        enzyme_id}, this.get_glycans_by_enzymeOperationCompleted, userState);
        }
        
        private void Onget_glycans_by_enzymeOperationCompleted(object arg) {
            if ((this.get_glycans_by_enzymeCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_glycans_by_enzymeCompletedHandler(this, new get_glycans_by_enzymeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#convert_mol_to_kcf", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string convert_mol_to_kcf(string mol_text) {
            // This operation returns a single string, not an array, so the return cast below is to
            // string. mol_text is sent as one string argument, whatever its length or line breaks.
            object[] results = this.Invoke("convert_mol_to_kcf", new object[] {
                        mol_text});
            // A null reply passes through this cast as null. Any other non-string type throws
            // InvalidCastException.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void convert_mol_to_kcfAsync(string mol_text) {
            this.convert_mol_to_kcfAsync(mol_text, null);
        }
        
        /// <remarks/>
        public void convert_mol_to_kcfAsync(string mol_text, object userState) {
            if ((this.convert_mol_to_kcfOperationCompleted == null)) {
                this.convert_mol_to_kcfOperationCompleted = new System.Threading.SendOrPostCallback(this.Onconvert_mol_to_kcfOperationCompleted);
            }
            this.InvokeAsync("convert_mol_to_kcf", new object[] {
                        mol_text}, this.convert_mol_to_kcfOperationCompleted, userState);
        }
        
        private void Onconvert_mol_to_kcfOperationCompleted(object arg) {
            if ((this.convert_mol_to_kcfCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args here wrap a single string result rather than an array.
                this.convert_mol_to_kcfCompletedHandler(this, new convert_mol_to_kcfCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_kos_by_pathway", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] get_kos_by_pathway(string pathway_id) {
            // pathway_id is passed through as given. The result array is whatever the server
            // returns for it.
            object[] results = this.Invoke("get_kos_by_pathway", new object[] {
                        pathway_id});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void get_kos_by_pathwayAsync(string pathway_id) {
            this.get_kos_by_pathwayAsync(pathway_id, null);
        }
        
        /// <remarks/>
        public void get_kos_by_pathwayAsync(string pathway_id, object userState) {
            if ((this.get_kos_by_pathwayOperationCompleted == null)) {
                this.get_kos_by_pathwayOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_kos_by_pathwayOperationCompleted);
            }
            this.InvokeAsync("get_kos_by_pathway", new object[] {
                        pathway_id}, this.get_kos_by_pathwayOperationCompleted, userState);
        }
        
        private void Onget_kos_by_pathwayOperationCompleted(object arg) {
            if ((this.get_kos_by_pathwayCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_kos_by_pathwayCompletedHandler(this, new get_kos_by_pathwayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_pathways_by_kos", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] get_pathways_by_kos(string[] ko_id_list, string org) {
            // This operation takes two arguments, and Invoke matches them by position. ko_id_list
            // must come before org, as in the method signature.
            object[] results = this.Invoke("get_pathways_by_kos", new object[] {
                        ko_id_list,
                        org});
            // As in the other list operations, a null reply passes through the cast, so check for
            // null before indexing.
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void get_pathways_by_kosAsync(string[] ko_id_list, string org) {
            // The two-argument overload forwards a null userState and otherwise behaves the same.
            this.get_pathways_by_kosAsync(ko_id_list, org, null);
        }
        
        /// <remarks/>
        public void get_pathways_by_kosAsync(string[] ko_id_list, string org, object userState) {
            if ((this.get_pathways_by_kosOperationCompleted == null)) {
                this.get_pathways_by_kosOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_pathways_by_kosOperationCompleted);
            }
            // The argument order here must match the synchronous call and the signature:
            // ko_id_list first, then org.
            this.InvokeAsync("get_pathways_by_kos", new object[] {
                        ko_id_list,
                        org}, this.get_pathways_by_kosOperationCompleted, userState);
        }
        
        private void Onget_pathways_by_kosOperationCompleted(object arg) {
            if ((this.get_pathways_by_kosCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_pathways_by_kosCompletedHandler(this, new get_pathways_by_kosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#search_compounds_by_name", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] search_compounds_by_name(string name) {
            // name is sent verbatim. Any matching rules, such as case or partial matches, are
            // applied by the server, not here.
            object[] results = this.Invoke("search_compounds_by_name", new object[] {
                        name});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void search_compounds_by_nameAsync(string name) {
            this.search_compounds_by_nameAsync(name, null);
        }
        
        /// <remarks/>
        public void search_compounds_by_nameAsync(string name, object userState) {
            if ((this.search_compounds_by_nameOperationCompleted == null)) {
                this.search_compounds_by_nameOperationCompleted = new System.Threading.SendOrPostCallback(this.Onsearch_compounds_by_nameOperationCompleted);
            }
            this.InvokeAsync("search_compounds_by_name", new object[] {
                        name}, this.search_compounds_by_nameOperationCompleted, userState);
        }
        
        private void Onsearch_compounds_by_nameOperationCompleted(object arg) {
            if ((this.search_compounds_by_nameCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.search_compounds_by_nameCompletedHandler(this, new search_compounds_by_nameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#search_glycans_by_name", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] search_glycans_by_name(string name) {
            // This has the same shape as search_compounds_by_name. The operation string alone
            // selects the glycan search.
            object[] results = this.Invoke("search_glycans_by_name", new object[] {
                        name});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void search_glycans_by_nameAsync(string name) {
            this.search_glycans_by_nameAsync(name, null);
        }
        
        /// <remarks/>
        public void search_glycans_by_nameAsync(string name, object userState) {
            if ((this.search_glycans_by_nameOperationCompleted == null)) {
                this.search_glycans_by_nameOperationCompleted = new System.Threading.SendOrPostCallback(this.Onsearch_glycans_by_nameOperationCompleted);
            }
            this.InvokeAsync("search_glycans_by_name", new object[] {
                        name}, this.search_glycans_by_nameOperationCompleted, userState);
        }
        
        private void Onsearch_glycans_by_nameOperationCompleted(object arg) {
            if ((this.search_glycans_by_nameCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.search_glycans_by_nameCompletedHandler(this, new search_glycans_by_nameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#search_compounds_by_composition", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] search_compounds_by_composition(string composition) {
            // composition is passed as a plain string. The client does not parse or normalise it.
            object[] results = this.Invoke("search_compounds_by_composition", new object[] {
                        composition});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void search_compounds_by_compositionAsync(string composition) {
            this.search_compounds_by_compositionAsync(composition, null);
        }
        
        /// <remarks/>
        public void search_compounds_by_compositionAsync(string composition, object userState) {
            if ((this.search_compounds_by_compositionOperationCompleted == null)) {
                this.search_compounds_by_compositionOperationCompleted = new System.Threading.SendOrPostCallback(this.Onsearch_compounds_by_compositionOperationCompleted);
            }
            this.InvokeAsync("search_compounds_by_composition", new object[] {
                        composition}, this.search_compounds_by_compositionOperationCompleted, userState);
        }
        
        private void Onsearch_compounds_by_compositionOperationCompleted(object arg) {
            if ((this.search_compounds_by_compositionCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.search_compounds_by_compositionCompletedHandler(this, new search_compounds_by_compositionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#search_compounds_by_mass", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] search_compounds_by_mass(float mass, float range) {
            // mass and range go out as single-precision floats. float keeps only about seven
            // significant digits, so 180.0633855 is sent as roughly 180.0634. The array order must
            // stay mass, then range.
            object[] results = this.Invoke("search_compounds_by_mass", new object[] {
                        mass,
                        range});
            // An empty match and a missing reply look alike to the caller only if the server
            // returns null. A zero-length array passes through this cast as is.
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void search_compounds_by_massAsync(float mass, float range) {
            // Forwards a null userState to the three-argument overload.
            this.search_compounds_by_massAsync(mass, range, null);
        }
        
        /// <remarks/>
        public void search_compounds_by_massAsync(float mass, float range, object userState) {
            if ((this.search_compounds_by_massOperationCompleted == null)) {
                this.search_compounds_by_massOperationCompleted = new System.Threading.SendOrPostCallback(this.Onsearch_compounds_by_massOperationCompleted);
            }
            // Boxing the two floats keeps them as System.Single, so they are serialized as float,
            // not double. Their order must match the synchronous call.
            this.InvokeAsync("search_compounds_by_mass", new object[] {
                        mass,
                        range}, this.search_compounds_by_massOperationCompleted, userState);
        }
        
        private void Onsearch_compounds_by_massOperationCompleted(object arg) {
            if ((this.search_compounds_by_massCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.search_compounds_by_massCompletedHandler(this, new search_compounds_by_massCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#search_glycans_by_mass", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] search_glycans_by_mass(float mass, float range) {
            // This mirrors the compound mass search with the same float precision limit and the
            // same mass, then range order.
            object[] results = this.Invoke("search_glycans_by_mass", new object[] {
                        mass,
                        range});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void search_glycans_by_massAsync(float mass, float range) {
            // Forwards to the three-argument overload with a null userState, in the same pattern
            // as every other operation in this class.
            this.search_glycans_by_massAsync(mass, range, null);
        }
    }
}
