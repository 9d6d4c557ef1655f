/*
 * Proxy methods that call operations of a remote SOAP service over HTTP, most in both a blocking
 * form and an event-based form. A blocking method hands its arguments, in declared order, to the
 * inherited Invoke. Invoke serializes them with RPC encoding, waits for the reply and returns an
 * object array whose first slot is cast to the method's return type. An async method builds one
 * callback delegate per operation on first use, stores it in a field that later calls on the same
 * instance share, and starts the request through InvokeAsync. When the call ends in a reply, fault
 * or cancellation, the matching private handler copies the InvokeCompletedEventArgs into a
 * per-operation event argument and raises that operation's event if anything is subscribed.
 */
namespace HCSAnalyzer.jp.genome.soap {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class KEGG : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// The attribute makes this an RPC-encoded call whose SOAPAction is the text after the
        /// hash, with request and response elements in the given namespace. The SoapElement on the
        /// return value names the reply element "return", which the deserializer reads into the
        /// first slot of the results array. Every other operation in this class carries the same
        /// pair of attributes, changing only the operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#list_databases", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public Definition[] list_databases() {
            // Invoke finds this call's serialization metadata through the method-name string, so
            // the string must stay equal to the C# method name; renaming one without the other
            // breaks the call. The empty argument array matches the empty parameter list. A SOAP
            // fault or HTTP failure comes back as an exception thrown from here, not as a null
            // result.
            object[] results = this.Invoke("list_databases", new object[0]);
            // Slot 0 holds the return value; later slots would carry only out or ref parameters,
            // and this method has none. If the reply holds no value, the cast yields null rather
            // than throwing, so callers should not assume a non-null array.
            return ((Definition[])(results[0]));
            
        }
        
        /// <remarks/>
        public void list_databasesAsync() {
            // This overload forwards a null user state, so the completion event's UserState is
            // null and cannot tell this call apart from other pending list_databases calls.
            this.list_databasesAsync(null);
        }
        
        /// <remarks/>
        public void list_databasesAsync(object userState) {
            // The callback is created only on the first async call and then kept in the field, so
            // every later call on this instance reuses the same delegate instead of allocating a
            // new one.
            if ((this.list_databasesOperationCompleted == null)) {
                this.list_databasesOperationCompleted = new System.Threading.SendOrPostCallback(this.Onlist_databasesOperationCompleted);
            }
            // InvokeAsync returns at once. The library posts the callback through the
            // synchronization context that is current when this line runs, so in a UI program the
            // completion event normally runs on the thread that started the call. userState comes
            // back unchanged in the event arguments and can be passed to CancelAsync to cancel
            // this specific call.
            this.InvokeAsync("list_databases", new object[0], this.list_databasesOperationCompleted, userState);
            
        }
        
        /// <summary>
        /// Runs once per finished async list_databases call, whether it succeeded, failed or was
        /// cancelled. arg is the InvokeCompletedEventArgs that the library posts, which is why the
        /// cast is not checked first.
        /// </summary>
        private void Onlist_databasesOperationCompleted(object arg) {
            // With no subscriber the outcome is dropped, including any error, so a caller that
            // needs the result or the failure must attach to the event before starting the call.
            if ((this.list_databasesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed through as they are. The
                // reply value is not read here, so a failed call still raises the event, and the
                // subscriber must check Error or Cancelled before using the result.
                this.list_databasesCompleted(this, new list_databasesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same no-argument shape as list_databases, with the same Definition array return type and
        /// the same reply element name.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#list_organisms", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public Definition[] list_organisms() {
            // Like list_databases, it sends an empty argument array; the operation name string is
            // the only thing that selects a different remote call.
            object[] results = this.Invoke("list_organisms", new object[0]);
            return ((Definition[])(results[0]));
        }
        
        /// <remarks/>
        public void list_organismsAsync() {
            // Forwards a null user state, as the other short async overloads do.
            this.list_organismsAsync(null);
        }
        
        /// <remarks/>
        public void list_organismsAsync(object userState) {
            // A separate callback field per operation keeps completions of list_organisms from
            // being routed to another operation's event.
            if ((this.list_organismsOperationCompleted == null)) {
                this.list_organismsOperationCompleted = new System.Threading.SendOrPostCallback(this.Onlist_organismsOperationCompleted);
            }
            // Only the operation name and callback differ from the list_databases async path; the
            // threading and userState rules are the same.
            this.InvokeAsync("list_organisms", new object[0], this.list_organismsOperationCompleted, userState);
        }
        
        private void Onlist_organismsOperationCompleted(object arg) {
            if ((this.list_organismsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The subscriber receives list_organismsCompletedEventArgs built from the same
                // four values; an error or cancellation still reaches it here.
                this.list_organismsCompleted(this, new list_organismsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// First operation in this class that takes an argument: one string, sent as the single RPC
        /// parameter named org.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#list_pathways", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public Definition[] list_pathways(string org) {
            // org is passed through unchecked, so nothing on the client rejects a null or empty
            // value; whatever the server does with it decides the outcome.
            object[] results = this.Invoke("list_pathways", new object[] {
                        org});
            return ((Definition[])(results[0]));
        }
        
        /// <remarks/>
        public void list_pathwaysAsync(string org) {
            // The short overload keeps org and adds a null user state.
            this.list_pathwaysAsync(org, null);
        }
        
        /// <remarks/>
        public void list_pathwaysAsync(string org, object userState) {
            if ((this.list_pathwaysOperationCompleted == null)) {
                this.list_pathwaysOperationCompleted = new System.Threading.SendOrPostCallback(this.Onlist_pathwaysOperationCompleted);
            }
            // The argument array built here must match the one in the blocking list_pathways,
            // because InvokeAsync serializes it against that method's metadata.
            this.InvokeAsync("list_pathways", new object[] {
                        org}, this.list_pathwaysOperationCompleted, userState);
        }
        
        private void Onlist_pathwaysOperationCompleted(object arg) {
            if ((this.list_pathwaysCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A subscriber to list_pathwaysCompleted receives the reply value through the
                // event args built from Results.
                this.list_pathwaysCompleted(this, new list_pathwaysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes one string, class_id, and returns a Definition array like the listing calls above.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#list_ko_classes", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public Definition[] list_ko_classes(string class_id) {
            // class_id is the only slot of the argument array; the serializer pairs it by position
            // with the method's single parameter.
            object[] results = this.Invoke("list_ko_classes", new object[] {
                        class_id});
            return ((Definition[])(results[0]));
        }
        
        /// <remarks/>
        public void list_ko_classesAsync(string class_id) {
            this.list_ko_classesAsync(class_id, null);
        }
        
        /// <remarks/>
        public void list_ko_classesAsync(string class_id, object userState) {
            // Same lazy creation as the other operations; the field is set once and then reused.
            if ((this.list_ko_classesOperationCompleted == null)) {
                this.list_ko_classesOperationCompleted = new System.Threading.SendOrPostCallback(this.Onlist_ko_classesOperationCompleted);
            }
            this.InvokeAsync("list_ko_classes", new object[] {
                        class_id}, this.list_ko_classesOperationCompleted, userState);
        }
        
        private void Onlist_ko_classesOperationCompleted(object arg) {
            if ((this.list_ko_classesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised on the thread chosen by the library's posting, not necessarily the thread
                // that handles the reply from the network.
                this.list_ko_classesCompleted(this, new list_ko_classesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike the listing calls, this returns a plain string, taken from the "return" element
        /// of the reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#binfo", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string binfo(string db) {
            // db is sent unchecked as the single RPC parameter.
            object[] results = this.Invoke("binfo", new object[] {
                        db});
            // The cast to string means a reply with no value gives null rather than an empty
            // string.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void binfoAsync(string db) {
            this.binfoAsync(db, null);
        }
        
        /// <remarks/>
        public void binfoAsync(string db, object userState) {
            // The binfo callback field is separate from the list callbacks, so each operation
            // keeps its own completion route.
            if ((this.binfoOperationCompleted == null)) {
                this.binfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbinfoOperationCompleted);
            }
            this.InvokeAsync("binfo", new object[] {
                        db}, this.binfoOperationCompleted, userState);
        }
        
        private void OnbinfoOperationCompleted(object arg) {
            if ((this.binfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.binfoCompleted(this, new binfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#bget", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string bget(string @string) {
            // bget, bfind, btit and bconv share this shape: one string in, one string out,
            // differing only in the operation name string given to Invoke.
            object[] results = this.Invoke("bget", new object[] {
                        @string});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void bgetAsync(string @string) {
            // The short overload forwards the same @string value with a null user state.
            this.bgetAsync(@string, null);
        }
        
        /// <remarks/>
        public void bgetAsync(string @string, object userState) {
            if ((this.bgetOperationCompleted == null)) {
                this.bgetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbgetOperationCompleted);
            }
            // As in the blocking call, the single value goes in the only slot of the argument
            // array.
            this.InvokeAsync("bget", new object[] {
                        @string}, this.bgetOperationCompleted, userState);
        }
        
        private void OnbgetOperationCompleted(object arg) {
            if ((this.bgetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bgetCompleted(this, new bgetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same one-string-in, one-string-out shape as bget, under the operation name bfind.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#bfind", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string bfind(string @string) {
            object[] results = this.Invoke("bfind", new object[] {
                        @string});
            // A missing reply value casts to null here, as in bget.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void bfindAsync(string @string) {
            this.bfindAsync(@string, null);
        }
        
        /// <remarks/>
        public void bfindAsync(string @string, object userState) {
            // The bfind callback is created once per instance, like those of the other operations.
            if ((this.bfindOperationCompleted == null)) {
                this.bfindOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbfindOperationCompleted);
            }
            this.InvokeAsync("bfind", new object[] {
                        @string}, this.bfindOperationCompleted, userState);
        }
        
        private void OnbfindOperationCompleted(object arg) {
            if ((this.bfindCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bfindCompleted(this, new bfindCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as bget and bfind, under the operation name btit.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#btit", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string btit(string @string) {
            object[] results = this.Invoke("btit", new object[] {
                        @string});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void btitAsync(string @string) {
            this.btitAsync(@string, null);
        }
        
        /// <remarks/>
        public void btitAsync(string @string, object userState) {
            // The callback field is specific to btit, so a btit completion raises only
            // btitCompleted.
            if ((this.btitOperationCompleted == null)) {
                this.btitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbtitOperationCompleted);
            }
            this.InvokeAsync("btit", new object[] {
                        @string}, this.btitOperationCompleted, userState);
        }
        
        private void OnbtitOperationCompleted(object arg) {
            if ((this.btitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.btitCompleted(this, new btitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as the other string-to-string calls, under the operation name bconv.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#bconv", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string bconv(string @string) {
            object[] results = this.Invoke("bconv", new object[] {
                        @string});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void bconvAsync(string @string) {
            this.bconvAsync(@string, null);
        }
        
        /// <remarks/>
        public void bconvAsync(string @string, object userState) {
            if ((this.bconvOperationCompleted == null)) {
                this.bconvOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbconvOperationCompleted);
            }
            // The completion of this call raises bconvCompleted through OnbconvOperationCompleted.
            this.InvokeAsync("bconv", new object[] {
                        @string}, this.bconvOperationCompleted, userState);
        }
        
        private void OnbconvOperationCompleted(object arg) {
            if ((this.bconvCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bconvCompleted(this, new bconvCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes four arguments, including two ints, and returns an array of LinkDBRelation values.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_linkdb_by_entry", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public LinkDBRelation[] get_linkdb_by_entry(string entry_id, string db, int offset, int limit) {
            // The order entry_id, db, offset, limit must follow this method's parameter order,
            // because the serializer pairs array slots with the parameters by position. Swapping
            // entry_id and db would send each value under the other's name, and putting a string
            // in an int slot would fail during serialization. offset and limit are boxed and sent
            // as given, with no range check, so zero or negative values reach the server
            // unchanged.
            object[] results = this.Invoke("get_linkdb_by_entry", new object[] {
                        entry_id,
                        db,
                        offset,
                        limit});
            return ((LinkDBRelation[])(results[0]));
        }
        
        /// <remarks/>
        public void get_linkdb_by_entryAsync(string entry_id, string db, int offset, int limit) {
            // The five-argument overload adds only the null user state; the four values keep their
            // order.
            this.get_linkdb_by_entryAsync(entry_id, db, offset, limit, null);
        }
        
        /// <remarks/>
        public void get_linkdb_by_entryAsync(string entry_id, string db, int offset, int limit, object userState) {
            if ((this.get_linkdb_by_entryOperationCompleted == null)) {
                this.get_linkdb_by_entryOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_linkdb_by_entryOperationCompleted);
            }
            // This array must list the values in the same order as the blocking version, since
            // both are serialized against the same metadata.
            this.InvokeAsync("get_linkdb_by_entry", new object[] {
                        entry_id,
                        db,
                        offset,
                        limit}, this.get_linkdb_by_entryOperationCompleted, userState);
        }
        
        private void Onget_linkdb_by_entryOperationCompleted(object arg) {
            if ((this.get_linkdb_by_entryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The LinkDBRelation array reaches the subscriber through the typed event args,
                // and only when Error and Cancelled show success is it usable.
                this.get_linkdb_by_entryCompleted(this, new get_linkdb_by_entryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Three arguments, a string id followed by the offset and limit ints, and an SSDBRelation
        /// array as the result; the next three operations share this signature.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_best_neighbors_by_gene", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public SSDBRelation[] get_best_neighbors_by_gene(string genes_id, int offset, int limit) {
            // Values go in declared order, genes_id, offset, limit, and the ints are not checked
            // before sending.
            object[] results = this.Invoke("get_best_neighbors_by_gene", new object[] {
                        genes_id,
                        offset,
                        limit});
            return ((SSDBRelation[])(results[0]));
        }
        
        /// <remarks/>
        public void get_best_neighbors_by_geneAsync(string genes_id, int offset, int limit) {
            this.get_best_neighbors_by_geneAsync(genes_id, offset, limit, null);
        }
        
        /// <remarks/>
        public void get_best_neighbors_by_geneAsync(string genes_id, int offset, int limit, object userState) {
            // Same lazy callback setup; the field is shared by every get_best_neighbors_by_gene
            // async call on this instance.
            if ((this.get_best_neighbors_by_geneOperationCompleted == null)) {
                this.get_best_neighbors_by_geneOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_best_neighbors_by_geneOperationCompleted);
            }
            this.InvokeAsync("get_best_neighbors_by_gene", new object[] {
                        genes_id,
                        offset,
                        limit}, this.get_best_neighbors_by_geneOperationCompleted, userState);
        }
        
        private void Onget_best_neighbors_by_geneOperationCompleted(object arg) {
            if ((this.get_best_neighbors_by_geneCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_best_neighbors_by_geneCompleted(this, new get_best_neighbors_by_geneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same signature and return type as get_best_neighbors_by_gene; only the operation name
        /// string differs.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_best_best_neighbors_by_gene", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public SSDBRelation[] get_best_best_neighbors_by_gene(string genes_id, int offset, int limit) {
            // Changing only this string would route the same arguments to a different remote
            // operation, so it must match the method name exactly.
            object[] results = this.Invoke("get_best_best_neighbors_by_gene", new object[] {
                        genes_id,
                        offset,
                        limit});
            return ((SSDBRelation[])(results[0]));
        }
        
        /// <remarks/>
        public void get_best_best_neighbors_by_geneAsync(string genes_id, int offset, int limit) {
            this.get_best_best_neighbors_by_geneAsync(genes_id, offset, limit, null);
        }
        
        /// <remarks/>
        public void get_best_best_neighbors_by_geneAsync(string genes_id, int offset, int limit, object userState) {
            if ((this.get_best_best_neighbors_by_geneOperationCompleted == null)) {
                this.get_best_best_neighbors_by_geneOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_best_best_neighbors_by_geneOperationCompleted);
            }
            // The async path serializes the same three values in the same order as the blocking
            // call.
            this.InvokeAsync("get_best_best_neighbors_by_gene", new object[] {
                        genes_id,
                        offset,
                        limit}, this.get_best_best_neighbors_by_geneOperationCompleted, userState);
        }
        
        private void Onget_best_best_neighbors_by_geneOperationCompleted(object arg) {
            if ((this.get_best_best_neighbors_by_geneCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_best_best_neighbors_by_geneCompleted(this, new get_best_best_neighbors_by_geneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same three-argument shape, returning SSDBRelation entries, under the operation name
        /// get_reverse_best_neighbors_by_gene.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_reverse_best_neighbors_by_gene", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public SSDBRelation[] get_reverse_best_neighbors_by_gene(string genes_id, int offset, int limit) {
            object[] results = this.Invoke("get_reverse_best_neighbors_by_gene", new object[] {
                        genes_id,
                        offset,
                        limit});
            return ((SSDBRelation[])(results[0]));
        }
        
        /// <remarks/>
        public void get_reverse_best_neighbors_by_geneAsync(string genes_id, int offset, int limit) {
            this.get_reverse_best_neighbors_by_geneAsync(genes_id, offset, limit, null);
        }
        
        /// <remarks/>
        public void get_reverse_best_neighbors_by_geneAsync(string genes_id, int offset, int limit, object userState) {
            // The callback for this operation is separate from those of its three sibling
            // operations, so each completion raises its own event.
            if ((this.get_reverse_best_neighbors_by_geneOperationCompleted == null)) {
                this.get_reverse_best_neighbors_by_geneOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_reverse_best_neighbors_by_geneOperationCompleted);
            }
            this.InvokeAsync("get_reverse_best_neighbors_by_gene", new object[] {
                        genes_id,
                        offset,
                        limit}, this.get_reverse_best_neighbors_by_geneOperationCompleted, userState);
        }
        
        private void Onget_reverse_best_neighbors_by_geneOperationCompleted(object arg) {
            if ((this.get_reverse_best_neighbors_by_geneCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_reverse_best_neighbors_by_geneCompleted(this, new get_reverse_best_neighbors_by_geneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same three-argument shape, under the operation name get_paralogs_by_gene.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_paralogs_by_gene", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public SSDBRelation[] get_paralogs_by_gene(string genes_id, int offset, int limit) {
            object[] results = this.Invoke("get_paralogs_by_gene", new object[] {
                        genes_id,
                        offset,
                        limit});
            return ((SSDBRelation[])(results[0]));
        }
        
        /// <remarks/>
        public void get_paralogs_by_geneAsync(string genes_id, int offset, int limit) {
            this.get_paralogs_by_geneAsync(genes_id, offset, limit, null);
        }
        
        /// <remarks/>
        public void get_paralogs_by_geneAsync(string genes_id, int offset, int limit, object userState) {
            if ((this.get_paralogs_by_geneOperationCompleted == null)) {
                this.get_paralogs_by_geneOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_paralogs_by_geneOperationCompleted);
            }
            // offset and limit travel as boxed ints next to the id string in one argument array.
            this.InvokeAsync("get_paralogs_by_gene", new object[] {
                        genes_id,
                        offset,
                        limit}, this.get_paralogs_by_geneOperationCompleted, userState);
        }
        
        private void Onget_paralogs_by_geneOperationCompleted(object arg) {
            if ((this.get_paralogs_by_geneCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_paralogs_by_geneCompleted(this, new get_paralogs_by_geneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two strings in, genes_id then db, and an array of MotifResult values out.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_motifs_by_gene", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public MotifResult[] get_motifs_by_gene(string genes_id, string db) {
            // The two strings must keep this order, since the serializer matches them to
            // parameters by position.
            object[] results = this.Invoke("get_motifs_by_gene", new object[] {
                        genes_id,
                        db});
            return ((MotifResult[])(results[0]));
        }
        
        /// <remarks/>
        public void get_motifs_by_geneAsync(string genes_id, string db) {
            // The short overload forwards both strings and a null user state.
            this.get_motifs_by_geneAsync(genes_id, db, null);
        }
        
        /// <remarks/>
        public void get_motifs_by_geneAsync(string genes_id, string db, object userState) {
            if ((this.get_motifs_by_geneOperationCompleted == null)) {
                this.get_motifs_by_geneOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_motifs_by_geneOperationCompleted);
            }
            this.InvokeAsync("get_motifs_by_gene", new object[] {
                        genes_id,
                        db}, this.get_motifs_by_geneOperationCompleted, userState);
        }
        
        private void Onget_motifs_by_geneOperationCompleted(object arg) {
            if ((this.get_motifs_by_geneCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_motifs_by_geneCompleted(this, new get_motifs_by_geneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a string array plus offset and limit, and returns a Definition array.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_genes_by_motifs", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public Definition[] get_genes_by_motifs(string[] motif_id_list, int offset, int limit) {
            // motif_id_list is placed in one slot, not spread out, so a list of three ids still
            // gives a three-slot argument array: the list, offset, then limit. The list is sent as
            // a single array-typed SOAP parameter.
            object[] results = this.Invoke("get_genes_by_motifs", new object[] {
                        motif_id_list,
                        offset,
                        limit});
            return ((Definition[])(results[0]));
        }
        
        /// <remarks/>
        public void get_genes_by_motifsAsync(string[] motif_id_list, int offset, int limit) {
            this.get_genes_by_motifsAsync(motif_id_list, offset, limit, null);
        }
        
        /// <remarks/>
        public void get_genes_by_motifsAsync(string[] motif_id_list, int offset, int limit, object userState) {
            if ((this.get_genes_by_motifsOperationCompleted == null)) {
                this.get_genes_by_motifsOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_genes_by_motifsOperationCompleted);
            }
            // The same three-slot layout is used here, so the async and blocking calls send
            // identical requests.
            this.InvokeAsync("get_genes_by_motifs", new object[] {
                        motif_id_list,
                        offset,
                        limit}, this.get_genes_by_motifsOperationCompleted, userState);
        }
        
        private void Onget_genes_by_motifsOperationCompleted(object arg) {
            if ((this.get_genes_by_motifsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_genes_by_motifsCompleted(this, new get_genes_by_motifsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a string array instead of a Definition array, again taken from slot 0 of the
        /// results.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_ko_by_gene", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] get_ko_by_gene(string genes_id) {
            // genes_id is the single argument and is not checked before sending.
            object[] results = this.Invoke("get_ko_by_gene", new object[] {
                        genes_id});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void get_ko_by_geneAsync(string genes_id) {
            this.get_ko_by_geneAsync(genes_id, null);
        }
        
        /// <remarks/>
        public void get_ko_by_geneAsync(string genes_id, object userState) {
            // Same lazy creation of this operation's callback.
            if ((this.get_ko_by_geneOperationCompleted == null)) {
                this.get_ko_by_geneOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_ko_by_geneOperationCompleted);
            }
            this.InvokeAsync("get_ko_by_gene", new object[] {
                        genes_id}, this.get_ko_by_geneOperationCompleted, userState);
        }
        
        private void Onget_ko_by_geneOperationCompleted(object arg) {
            if ((this.get_ko_by_geneCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_ko_by_geneCompleted(this, new get_ko_by_geneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One string in, a Definition array out, under the operation name get_ko_by_ko_class.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_ko_by_ko_class", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public Definition[] get_ko_by_ko_class(string class_id) {
            // class_id fills the only slot of the argument array.
            object[] results = this.Invoke("get_ko_by_ko_class", new object[] {
                        class_id});
            return ((Definition[])(results[0]));
        }
        
        /// <remarks/>
        public void get_ko_by_ko_classAsync(string class_id) {
            this.get_ko_by_ko_classAsync(class_id, null);
        }
        
        /// <remarks/>
        public void get_ko_by_ko_classAsync(string class_id, object userState) {
            if ((this.get_ko_by_ko_classOperationCompleted == null)) {
                this.get_ko_by_ko_classOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_ko_by_ko_classOperationCompleted);
            }
            // InvokeAsync uses the same metadata as the blocking call, so the operation name
            // string here must match it too.
            this.InvokeAsync("get_ko_by_ko_class", new object[] {
                        class_id}, this.get_ko_by_ko_classOperationCompleted, userState);
        }
        
        private void Onget_ko_by_ko_classOperationCompleted(object arg) {
            // The member checked and raised here ends in Handler, unlike the earlier operations in
            // this class, so code that subscribes to this operation's completion must attach to
            // that name.
            if ((this.get_ko_by_ko_classCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // As in the other handlers, errors and cancellation are passed through in the
                // event args rather than thrown.
                this.get_ko_by_ko_classCompletedHandler(this, new get_ko_by_ko_classCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two strings, ko_id then org, and a Definition array as the result.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_genes_by_ko", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public Definition[] get_genes_by_ko(string ko_id, string org) {
            // Order matters as elsewhere: swapping ko_id and org would send each value under the
            // other parameter's name.
            object[] results = this.Invoke("get_genes_by_ko", new object[] {
                        ko_id,
                        org});
            return ((Definition[])(results[0]));
        }
        
        /// <remarks/>
        public void get_genes_by_koAsync(string ko_id, string org) {
            this.get_genes_by_koAsync(ko_id, org, null);
        }
        
        /// <remarks/>
        public void get_genes_by_koAsync(string ko_id, string org, object userState) {
            if ((this.get_genes_by_koOperationCompleted == null)) {
                this.get_genes_by_koOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_genes_by_koOperationCompleted);
            }
            // The async request carries the same two values in the same order.
            this.InvokeAsync("get_genes_by_ko", new object[] {
                        ko_id,
                        org}, this.get_genes_by_koOperationCompleted, userState);
        }
        
        private void Onget_genes_by_koOperationCompleted(object arg) {
            // As with get_ko_by_ko_class, the completion member ends in Handler, so subscribers
            // must use that name for this operation.
            if ((this.get_genes_by_koCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_genes_by_koCompletedHandler(this, new get_genes_by_koCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Four arguments, class_id, org, offset and limit, and a Definition array as the result;
        /// the pattern is the same as get_linkdb_by_entry.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_genes_by_ko_class", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public Definition[] get_genes_by_ko_class(string class_id, string org, int offset, int limit) {
            // The two strings precede the two ints here, matching the parameter list; the ints are
            // sent unchecked.
            object[] results = this.Invoke("get_genes_by_ko_class", new object[] {
                        class_id,
                        org,
                        offset,
                        limit});
            return ((Definition[])(results[0]));
        }
        
        /// <summary>
        /// Because these are declared as events, outside code can only add or remove handlers, and
        /// only code inside the class can raise them. Each one uses its own handler delegate type.
        /// </summary>
        public event search_drugs_by_subcompCompletedEventHandler search_drugs_by_subcompCompleted;
        
        public event get_references_by_pathwayCompletedEventHandler get_references_by_pathwayCompleted;
        
        public event get_drugs_by_pathwayCompletedEventHandler get_drugs_by_pathwayCompleted;
        
        public event get_pathways_by_drugsCompletedEventHandler get_pathways_by_drugsCompleted;
    }
}
