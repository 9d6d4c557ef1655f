namespace HCSAnalyzer.jp.genome.soap {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;

    
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SSDBRelation))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(StructureAlignment))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Subtype))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(PathwayElementRelation))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(PathwayElement))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(MotifResult))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(LinkDBRelation))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Definition))]
    public partial class KEGG : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Passes a null userState, so this call cannot be singled out with CancelAsync(userState).
        /// </summary>
        public void get_genes_by_ko_classAsync(string class_id, string org, int offset, int limit) {
            this.get_genes_by_ko_classAsync(class_id, org, offset, limit, null);
        }

        /// <summary>
        /// This is the event-based async pattern. The call returns at once, and the result is
        /// delivered later through get_genes_by_ko_classCompletedHandler.
        /// </summary>
        public void get_genes_by_ko_classAsync(string class_id, string org, int offset, int limit, object userState) {
            // The callback delegate is created on first use and then reused by every later async
            // call on this instance.
            if ((this.get_genes_by_ko_classOperationCompleted == null)) {
                this.get_genes_by_ko_classOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_genes_by_ko_classOperationCompleted);
            }
            // The base class captures the current synchronization context here, so the completion
            // callback runs on the caller's context, such as a UI thread. The offset and limit
            // ints are boxed into the parameter array in signature order.
            this.InvokeAsync("get_genes_by_ko_class", new object[] {
                        class_id,
                        org,
                        offset,
                        limit}, this.get_genes_by_ko_classOperationCompleted, userState);
        }

        /// <summary>
        /// Runs when the request finishes, fails or is cancelled. The argument is always the
        /// InvokeCompletedEventArgs built by the base class.
        /// </summary>
        private void Onget_genes_by_ko_classOperationCompleted(object arg) {
            // With no subscriber, the outcome is dropped without notice, and a failed call's Error
            // is dropped too.
            if ((this.get_genes_by_ko_classCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are forwarded unchanged. Nothing is
                // rethrown here, so a failure reaches the subscriber only through the event args.
                this.get_genes_by_ko_classCompletedHandler(this, new get_genes_by_ko_classCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The action string is sent as the SOAPAction header, and RPC style means the call is
        /// wrapped in an element named after the operation in the "SOAP/KEGG" namespace. Changing
        /// the action or the namespaces changes what the server receives, even if the method
        /// signature stays the same.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_elements_by_pathway", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public PathwayElement[] get_elements_by_pathway(string pathway_id) {
            // Invoke finds this method's SOAP metadata by the name string, so the string must
            // match the C# method name exactly. The object array is matched to parameters by
            // position, so its order must follow the signature.
            object[] results = this.Invoke("get_elements_by_pathway", new object[] {
                        pathway_id});
            // The single return part, named "return" by the attribute above, arrives at index 0. A
            // null there casts to null, so callers see null rather than an empty array.
            return ((PathwayElement[])(results[0]));
        }
        
        public void get_elements_by_pathwayAsync(string pathway_id) {
            this.get_elements_by_pathwayAsync(pathway_id, null);
        }
        
        /// <summary>
        /// Same pattern as the other async wrappers: lazy delegate creation, then a non-blocking
        /// InvokeAsync.
        /// </summary>
        public void get_elements_by_pathwayAsync(string pathway_id, object userState) {
            if ((this.get_elements_by_pathwayOperationCompleted == null)) {
                this.get_elements_by_pathwayOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_elements_by_pathwayOperationCompleted);
            }
            this.InvokeAsync("get_elements_by_pathway", new object[] {
                        pathway_id}, this.get_elements_by_pathwayOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the context captured when the async call started. It is silent when
        /// get_elements_by_pathwayCompletedHandler is null.
        /// </summary>
        private void Onget_elements_by_pathwayOperationCompleted(object arg) {
            if ((this.get_elements_by_pathwayCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed event args wrap the raw Results array, whose index 0 holds the
                // PathwayElement[] payload.
                this.get_elements_by_pathwayCompletedHandler(this, new get_elements_by_pathwayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_element_relations_by_pathway", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public PathwayElementRelation[] get_element_relations_by_pathway(string pathway_id) {
            // The SOAP encoding of PathwayElementRelation depends on the SoapInclude list on this
            // class. A type missing from that list cannot be mapped.
            object[] results = this.Invoke("get_element_relations_by_pathway", new object[] {
                        pathway_id});
            // A null payload casts to null, so check it before iterating.
            return ((PathwayElementRelation[])(results[0]));
        }
        
        public void get_element_relations_by_pathwayAsync(string pathway_id) {
            this.get_element_relations_by_pathwayAsync(pathway_id, null);
        }
        
        public void get_element_relations_by_pathwayAsync(string pathway_id, object userState) {
            if ((this.get_element_relations_by_pathwayOperationCompleted == null)) {
                this.get_element_relations_by_pathwayOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_element_relations_by_pathwayOperationCompleted);
            }
            this.InvokeAsync("get_element_relations_by_pathway", new object[] {
                        pathway_id}, this.get_element_relations_by_pathwayOperationCompleted, userState);
        }
        
        private void Onget_element_relations_by_pathwayOperationCompleted(object arg) {
            if ((this.get_element_relations_by_pathwayCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_element_relations_by_pathwayCompletedHandler(this, new get_element_relations_by_pathwayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The elements are identified by int ids. The object-based variants below take string ids
        /// instead.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#color_pathway_by_elements", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string color_pathway_by_elements(string pathway_id, int[] element_list, string[] fg_color_list, string[] bg_color_list) {
            // The three arrays are sent as given, in this order. This side applies no length or
            // content check, so whatever the server does with mismatched lengths is what the
            // caller gets.
            object[] results = this.Invoke("color_pathway_by_elements", new object[] {
                        pathway_id,
                        element_list,
                        fg_color_list,
                        bg_color_list});
            // The reply is returned as a plain string, and nothing here parses it.
            return ((string)(results[0]));
        }
        
        public void color_pathway_by_elementsAsync(string pathway_id, int[] element_list, string[] fg_color_list, string[] bg_color_list) {
            this.color_pathway_by_elementsAsync(pathway_id, element_list, fg_color_list, bg_color_list, null);
        }
        
        /// <summary>
        /// The array order here must match the synchronous overload, because both go to the same
        /// operation by position.
        /// </summary>
        public void color_pathway_by_elementsAsync(string pathway_id, int[] element_list, string[] fg_color_list, string[] bg_color_list, object userState) {
            if ((this.color_pathway_by_elementsOperationCompleted == null)) {
                this.color_pathway_by_elementsOperationCompleted = new System.Threading.SendOrPostCallback(this.Oncolor_pathway_by_elementsOperationCompleted);
            }
            this.InvokeAsync("color_pathway_by_elements", new object[] {
                        pathway_id,
                        element_list,
                        fg_color_list,
                        bg_color_list}, this.color_pathway_by_elementsOperationCompleted, userState);
        }
        
        /// <summary>
        /// The result string reaches the subscriber only through the event args. With no handler
        /// attached it is lost.
        /// </summary>
        private void Oncolor_pathway_by_elementsOperationCompleted(object arg) {
            if ((this.color_pathway_by_elementsCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.color_pathway_by_elementsCompletedHandler(this, new color_pathway_by_elementsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same inputs as color_pathway_by_elements, but a different server operation, selected by
        /// the action string and name below.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_html_of_colored_pathway_by_elements", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string get_html_of_colored_pathway_by_elements(string pathway_id, int[] element_list, string[] fg_color_list, string[] bg_color_list) {
            // The name string must stay in step with the method name. Invoke looks up the metadata
            // by it.
            object[] results = this.Invoke("get_html_of_colored_pathway_by_elements", new object[] {
                        pathway_id,
                        element_list,
                        fg_color_list,
                        bg_color_list});
            // The reply is a single string from index 0, and no post-processing happens here.
            return ((string)(results[0]));
        }
        
        public void get_html_of_colored_pathway_by_elementsAsync(string pathway_id, int[] element_list, string[] fg_color_list, string[] bg_color_list) {
            this.get_html_of_colored_pathway_by_elementsAsync(pathway_id, element_list, fg_color_list, bg_color_list, null);
        }
        
        /// <summary>
        /// userState is passed through untouched and comes back in the completed event args, so it
        /// can be used to match replies to requests.
        /// </summary>
        public void get_html_of_colored_pathway_by_elementsAsync(string pathway_id, int[] element_list, string[] fg_color_list, string[] bg_color_list, object userState) {
            if ((this.get_html_of_colored_pathway_by_elementsOperationCompleted == null)) {
                this.get_html_of_colored_pathway_by_elementsOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_html_of_colored_pathway_by_elementsOperationCompleted);
            }
            this.InvokeAsync("get_html_of_colored_pathway_by_elements", new object[] {
                        pathway_id,
                        element_list,
                        fg_color_list,
                        bg_color_list}, this.get_html_of_colored_pathway_by_elementsOperationCompleted, userState);
        }
        
        private void Onget_html_of_colored_pathway_by_elementsOperationCompleted(object arg) {
            if ((this.get_html_of_colored_pathway_by_elementsCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_html_of_colored_pathway_by_elementsCompletedHandler(this, new get_html_of_colored_pathway_by_elementsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only ids and no colour lists.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#mark_pathway_by_objects", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string mark_pathway_by_objects(string pathway_id, string[] object_id_list) {
            // A null object_id_list is sent as is. Nothing on this side replaces it with an empty
            // array.
            object[] results = this.Invoke("mark_pathway_by_objects", new object[] {
                        pathway_id,
                        object_id_list});
            return ((string)(results[0]));
        }
        
        public void mark_pathway_by_objectsAsync(string pathway_id, string[] object_id_list) {
            this.mark_pathway_by_objectsAsync(pathway_id, object_id_list, null);
        }
        
        /// <summary>
        /// Two parameters only. The parameter array has to keep pathway_id first.
        /// </summary>
        public void mark_pathway_by_objectsAsync(string pathway_id, string[] object_id_list, object userState) {
            if ((this.mark_pathway_by_objectsOperationCompleted == null)) {
                this.mark_pathway_by_objectsOperationCompleted = new System.Threading.SendOrPostCallback(this.Onmark_pathway_by_objectsOperationCompleted);
            }
            this.InvokeAsync("mark_pathway_by_objects", new object[] {
                        pathway_id,
                        object_id_list}, this.mark_pathway_by_objectsOperationCompleted, userState);
        }
        
        /// <summary>
        /// As with the other handlers, this callback casts arg only after confirming that a
        /// subscriber exists.
        /// </summary>
        private void Onmark_pathway_by_objectsOperationCompleted(object arg) {
            if ((this.mark_pathway_by_objectsCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.mark_pathway_by_objectsCompletedHandler(this, new mark_pathway_by_objectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This is the string-id counterpart of color_pathway_by_elements, with the same argument
        /// order.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#color_pathway_by_objects", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string color_pathway_by_objects(string pathway_id, string[] object_id_list, string[] fg_color_list, string[] bg_color_list) {
            // The order is pathway id, ids, foreground colours, background colours. Swapping the
            // colour arrays in this array would swap them on the wire.
            object[] results = this.Invoke("color_pathway_by_objects", new object[] {
                        pathway_id,
                        object_id_list,
                        fg_color_list,
                        bg_color_list});
            return ((string)(results[0]));
        }
        
        public void color_pathway_by_objectsAsync(string pathway_id, string[] object_id_list, string[] fg_color_list, string[] bg_color_list) {
            this.color_pathway_by_objectsAsync(pathway_id, object_id_list, fg_color_list, bg_color_list, null);
        }
        
        /// <summary>
        /// Async form of the call above. It uses the same operation name and the same positional
        /// order.
        /// </summary>
        public void color_pathway_by_objectsAsync(string pathway_id, string[] object_id_list, string[] fg_color_list, string[] bg_color_list, object userState) {
            if ((this.color_pathway_by_objectsOperationCompleted == null)) {
                this.color_pathway_by_objectsOperationCompleted = new System.Threading.SendOrPostCallback(this.Oncolor_pathway_by_objectsOperationCompleted);
            }
            this.InvokeAsync("color_pathway_by_objects", new object[] {
                        pathway_id,
                        object_id_list,
                        fg_color_list,
                        bg_color_list}, this.color_pathway_by_objectsOperationCompleted, userState);
        }
        
        private void Oncolor_pathway_by_objectsOperationCompleted(object arg) {
            if ((this.color_pathway_by_objectsCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.color_pathway_by_objectsCompletedHandler(this, new color_pathway_by_objectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The action and the name string must both match the operation,
        /// "get_html_of_marked_pathway_by_objects".
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_html_of_marked_pathway_by_objects", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string get_html_of_marked_pathway_by_objects(string pathway_id, string[] object_id_list) {
            // Invoke blocks the calling thread until the response or a fault arrives. A SOAP fault
            // surfaces as an exception from this call.
            object[] results = this.Invoke("get_html_of_marked_pathway_by_objects", new object[] {
                        pathway_id,
                        object_id_list});
            return ((string)(results[0]));
        }
        
        public void get_html_of_marked_pathway_by_objectsAsync(string pathway_id, string[] object_id_list) {
            this.get_html_of_marked_pathway_by_objectsAsync(pathway_id, object_id_list, null);
        }
        
        /// <summary>
        /// The delegate field is shared by all async calls to this operation on this instance, and
        /// it is set only once.
        /// </summary>
        public void get_html_of_marked_pathway_by_objectsAsync(string pathway_id, string[] object_id_list, object userState) {
            if ((this.get_html_of_marked_pathway_by_objectsOperationCompleted == null)) {
                this.get_html_of_marked_pathway_by_objectsOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_html_of_marked_pathway_by_objectsOperationCompleted);
            }
            this.InvokeAsync("get_html_of_marked_pathway_by_objects", new object[] {
                        pathway_id,
                        object_id_list}, this.get_html_of_marked_pathway_by_objectsOperationCompleted, userState);
        }
        
        private void Onget_html_of_marked_pathway_by_objectsOperationCompleted(object arg) {
            if ((this.get_html_of_marked_pathway_by_objectsCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_html_of_marked_pathway_by_objectsCompletedHandler(this, new get_html_of_marked_pathway_by_objectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Four arguments, in the same order as color_pathway_by_objects.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_html_of_colored_pathway_by_objects", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string get_html_of_colored_pathway_by_objects(string pathway_id, string[] object_id_list, string[] fg_color_list, string[] bg_color_list) {
            object[] results = this.Invoke("get_html_of_colored_pathway_by_objects", new object[] {
                        pathway_id,
                        object_id_list,
                        fg_color_list,
                        bg_color_list});
            // The string result is returned as received.
            return ((string)(results[0]));
        }
        
        public void get_html_of_colored_pathway_by_objectsAsync(string pathway_id, string[] object_id_list, string[] fg_color_list, string[] bg_color_list) {
            this.get_html_of_colored_pathway_by_objectsAsync(pathway_id, object_id_list, fg_color_list, bg_color_list, null);
        }
        
        public void get_html_of_colored_pathway_by_objectsAsync(string pathway_id, string[] object_id_list, string[] fg_color_list, string[] bg_color_list, object userState) {
            if ((this.get_html_of_colored_pathway_by_objectsOperationCompleted == null)) {
                this.get_html_of_colored_pathway_by_objectsOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_html_of_colored_pathway_by_objectsOperationCompleted);
            }
            this.InvokeAsync("get_html_of_colored_pathway_by_objects", new object[] {
                        pathway_id,
                        object_id_list,
                        fg_color_list,
                        bg_color_list}, this.get_html_of_colored_pathway_by_objectsOperationCompleted, userState);
        }
        
        /// <summary>
        /// The reply goes to get_html_of_colored_pathway_by_objectsCompletedHandler. Subscribers
        /// attached after completion do not see it.
        /// </summary>
        private void Onget_html_of_colored_pathway_by_objectsOperationCompleted(object arg) {
            if ((this.get_html_of_colored_pathway_by_objectsCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_html_of_colored_pathway_by_objectsCompletedHandler(this, new get_html_of_colored_pathway_by_objectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One id in, an array of strings out, with no paging arguments.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_genes_by_pathway", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] get_genes_by_pathway(string pathway_id) {
            object[] results = this.Invoke("get_genes_by_pathway", new object[] {
                        pathway_id});
            // Null is possible if the response carries no array. This cast does not turn it into
            // an empty array.
            return ((string[])(results[0]));
        }
        
        public void get_genes_by_pathwayAsync(string pathway_id) {
            this.get_genes_by_pathwayAsync(pathway_id, null);
        }
        
        public void get_genes_by_pathwayAsync(string pathway_id, object userState) {
            if ((this.get_genes_by_pathwayOperationCompleted == null)) {
                this.get_genes_by_pathwayOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_genes_by_pathwayOperationCompleted);
            }
            this.InvokeAsync("get_genes_by_pathway", new object[] {
                        pathway_id}, this.get_genes_by_pathwayOperationCompleted, userState);
        }
        
        private void Onget_genes_by_pathwayOperationCompleted(object arg) {
            if ((this.get_genes_by_pathwayCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_genes_by_pathwayCompletedHandler(this, new get_genes_by_pathwayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as get_genes_by_pathway, but a different operation name and action.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_enzymes_by_pathway", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] get_enzymes_by_pathway(string pathway_id) {
            object[] results = this.Invoke("get_enzymes_by_pathway", new object[] {
                        pathway_id});
            // The element type is string. The service's array is mapped into string[] by the SOAP
            // serializer.
            return ((string[])(results[0]));
        }
        
        public void get_enzymes_by_pathwayAsync(string pathway_id) {
            this.get_enzymes_by_pathwayAsync(pathway_id, null);
        }
        
        public void get_enzymes_by_pathwayAsync(string pathway_id, object userState) {
            if ((this.get_enzymes_by_pathwayOperationCompleted == null)) {
                this.get_enzymes_by_pathwayOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_enzymes_by_pathwayOperationCompleted);
            }
            this.InvokeAsync("get_enzymes_by_pathway", new object[] {
                        pathway_id}, this.get_enzymes_by_pathwayOperationCompleted, userState);
        }
        
        private void Onget_enzymes_by_pathwayOperationCompleted(object arg) {
            if ((this.get_enzymes_by_pathwayCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_enzymes_by_pathwayCompletedHandler(this, new get_enzymes_by_pathwayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape again. Only the operation name distinguishes these three calls on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_reactions_by_pathway", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] get_reactions_by_pathway(string pathway_id) {
            object[] results = this.Invoke("get_reactions_by_pathway", new object[] {
                        pathway_id});
            return ((string[])(results[0]));
        }
        
        public void get_reactions_by_pathwayAsync(string pathway_id) {
            this.get_reactions_by_pathwayAsync(pathway_id, null);
        }
        
        public void get_reactions_by_pathwayAsync(string pathway_id, object userState) {
            if ((this.get_reactions_by_pathwayOperationCompleted == null)) {
                this.get_reactions_by_pathwayOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_reactions_by_pathwayOperationCompleted);
            }
            this.InvokeAsync("get_reactions_by_pathway", new object[] {
                        pathway_id}, this.get_reactions_by_pathwayOperationCompleted, userState);
        }
        
        private void Onget_reactions_by_pathwayOperationCompleted(object arg) {
            if ((this.get_reactions_by_pathwayCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_reactions_by_pathwayCompletedHandler(this, new get_reactions_by_pathwayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The argument is an array of ids sent in a single request, not one call per id.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_pathways_by_genes", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] get_pathways_by_genes(string[] genes_id_list) {
            // The array is wrapped as the only element of the parameter array. Passing it directly
            // would spread its items across parameters.
            object[] results = this.Invoke("get_pathways_by_genes", new object[] {
                        genes_id_list});
            return ((string[])(results[0]));
        }
        
        public void get_pathways_by_genesAsync(string[] genes_id_list) {
            this.get_pathways_by_genesAsync(genes_id_list, null);
        }
        
        /// <summary>
        /// The same single-element wrapping applies on the async path.
        /// </summary>
        public void get_pathways_by_genesAsync(string[] genes_id_list, object userState) {
            if ((this.get_pathways_by_genesOperationCompleted == null)) {
                this.get_pathways_by_genesOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_pathways_by_genesOperationCompleted);
            }
            this.InvokeAsync("get_pathways_by_genes", new object[] {
                        genes_id_list}, this.get_pathways_by_genesOperationCompleted, userState);
        }
        
        private void Onget_pathways_by_genesOperationCompleted(object arg) {
            if ((this.get_pathways_by_genesCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_pathways_by_genesCompletedHandler(this, new get_pathways_by_genesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One request carries the whole enzyme_id_list, and the reply is one flat string array.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_pathways_by_enzymes", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] get_pathways_by_enzymes(string[] enzyme_id_list) {
            // The array is boxed as one parameter. Its length is not checked here, and an empty
            // array is sent as an empty array.
            object[] results = this.Invoke("get_pathways_by_enzymes", new object[] {
                        enzyme_id_list});
            return ((string[])(results[0]));
        }
        
        public void get_pathways_by_enzymesAsync(string[] enzyme_id_list) {
            this.get_pathways_by_enzymesAsync(enzyme_id_list, null);
        }
        
        public void get_pathways_by_enzymesAsync(string[] enzyme_id_list, object userState) {
            if ((this.get_pathways_by_enzymesOperationCompleted == null)) {
                this.get_pathways_by_enzymesOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_pathways_by_enzymesOperationCompleted);
            }
            this.InvokeAsync("get_pathways_by_enzymes", new object[] {
                        enzyme_id_list}, this.get_pathways_by_enzymesOperationCompleted, userState);
        }
        
        private void Onget_pathways_by_enzymesOperationCompleted(object arg) {
            if ((this.get_pathways_by_enzymesCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_pathways_by_enzymesCompletedHandler(this, new get_pathways_by_enzymesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The reaction counterpart of get_pathways_by_genes and get_pathways_by_enzymes.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_pathways_by_reactions", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] get_pathways_by_reactions(string[] reaction_id_list) {
            // The single array argument is wrapped in the parameter array, as in the calls above.
            object[] results = this.Invoke("get_pathways_by_reactions", new object[] {
                        reaction_id_list});
            return ((string[])(results[0]));
        }
        
        public void get_pathways_by_reactionsAsync(string[] reaction_id_list) {
            this.get_pathways_by_reactionsAsync(reaction_id_list, null);
        }
        
        public void get_pathways_by_reactionsAsync(string[] reaction_id_list, object userState) {
            if ((this.get_pathways_by_reactionsOperationCompleted == null)) {
                this.get_pathways_by_reactionsOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_pathways_by_reactionsOperationCompleted);
            }
            this.InvokeAsync("get_pathways_by_reactions", new object[] {
                        reaction_id_list}, this.get_pathways_by_reactionsOperationCompleted, userState);
        }
        
        private void Onget_pathways_by_reactionsOperationCompleted(object arg) {
            if ((this.get_pathways_by_reactionsCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_pathways_by_reactionsCompletedHandler(this, new get_pathways_by_reactionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a pathway id and returns related pathway ids as strings.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_linked_pathways", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] get_linked_pathways(string pathway_id) {
            // A blocking call. Use the async overload to keep a UI thread free.
            object[] results = this.Invoke("get_linked_pathways", new object[] {
                        pathway_id});
            return ((string[])(results[0]));
        }
        
        public void get_linked_pathwaysAsync(string pathway_id) {
            this.get_linked_pathwaysAsync(pathway_id, null);
        }
        
        public void get_linked_pathwaysAsync(string pathway_id, object userState) {
            if ((this.get_linked_pathwaysOperationCompleted == null)) {
                this.get_linked_pathwaysOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_linked_pathwaysOperationCompleted);
            }
            this.InvokeAsync("get_linked_pathways", new object[] {
                        pathway_id}, this.get_linked_pathwaysOperationCompleted, userState);
        }
        
        private void Onget_linked_pathwaysOperationCompleted(object arg) {
            if ((this.get_linked_pathwaysCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_linked_pathwaysCompletedHandler(this, new get_linked_pathwaysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two strings, in signature order, enzyme_id first and org second. Reordering them in the
        /// parameter array would swap their roles on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_genes_by_enzyme", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] get_genes_by_enzyme(string enzyme_id, string org) {
            // The order of the parameter array must match the signature, because values are bound
            // by position.
            object[] results = this.Invoke("get_genes_by_enzyme", new object[] {
                        enzyme_id,
                        org});
            return ((string[])(results[0]));
        }
        
        public void get_genes_by_enzymeAsync(string enzyme_id, string org) {
            this.get_genes_by_enzymeAsync(enzyme_id, org, null);
        }
        
        /// <summary>
        /// The async form keeps the same order, with enzyme_id before org.
        /// </summary>
        public void get_genes_by_enzymeAsync(string enzyme_id, string org, object userState) {
            if ((this.get_genes_by_enzymeOperationCompleted == null)) {
                this.get_genes_by_enzymeOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_genes_by_enzymeOperationCompleted);
            }
            this.InvokeAsync("get_genes_by_enzyme", new object[] {
                        enzyme_id,
                        org}, this.get_genes_by_enzymeOperationCompleted, userState);
        }
        
        private void Onget_genes_by_enzymeOperationCompleted(object arg) {
            if ((this.get_genes_by_enzymeCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_genes_by_enzymeCompletedHandler(this, new get_genes_by_enzymeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A single gene id in, an array of enzyme ids out.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_enzymes_by_gene", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] get_enzymes_by_gene(string genes_id) {
            object[] results = this.Invoke("get_enzymes_by_gene", new object[] {
                        genes_id});
            return ((string[])(results[0]));
        }
        
        public void get_enzymes_by_geneAsync(string genes_id) {
            this.get_enzymes_by_geneAsync(genes_id, null);
        }
        
        public void get_enzymes_by_geneAsync(string genes_id, object userState) {
            if ((this.get_enzymes_by_geneOperationCompleted == null)) {
                this.get_enzymes_by_geneOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_enzymes_by_geneOperationCompleted);
            }
            this.InvokeAsync("get_enzymes_by_gene", new object[] {
                        genes_id}, this.get_enzymes_by_geneOperationCompleted, userState);
        }
        
        private void Onget_enzymes_by_geneOperationCompleted(object arg) {
            if ((this.get_enzymes_by_geneCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_enzymes_by_geneCompletedHandler(this, new get_enzymes_by_geneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A single reaction id in, an array of strings out.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_enzymes_by_reaction", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] get_enzymes_by_reaction(string reaction_id) {
            // The same positional one-argument call as the other single-id lookups.
            object[] results = this.Invoke("get_enzymes_by_reaction", new object[] {
                        reaction_id});
            return ((string[])(results[0]));
        }
        
        public void get_enzymes_by_reactionAsync(string reaction_id) {
            this.get_enzymes_by_reactionAsync(reaction_id, null);
        }
        
        public void get_enzymes_by_reactionAsync(string reaction_id, object userState) {
            if ((this.get_enzymes_by_reactionOperationCompleted == null)) {
                this.get_enzymes_by_reactionOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_enzymes_by_reactionOperationCompleted);
            }
            this.InvokeAsync("get_enzymes_by_reaction", new object[] {
                        reaction_id}, this.get_enzymes_by_reactionOperationCompleted, userState);
        }
        
        private void Onget_enzymes_by_reactionOperationCompleted(object arg) {
            if ((this.get_enzymes_by_reactionCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_enzymes_by_reactionCompletedHandler(this, new get_enzymes_by_reactionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The inverse direction of get_enzymes_by_reaction, with an enzyme id in and reaction ids
        /// out.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SOAP/KEGG#get_reactions_by_enzyme", RequestNamespace="SOAP/KEGG", ResponseNamespace="SOAP/KEGG")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] get_reactions_by_enzyme(string enzyme_id) {
            // The name string must match the method name for Invoke to find the SOAP metadata.
            object[] results = this.Invoke("get_reactions_by_enzyme", new object[] {
                        enzyme_id});
            return ((string[])(results[0]));
        }
        
        public void get_reactions_by_enzymeAsync(string enzyme_id) {
            this.get_reactions_by_enzymeAsync(enzyme_id, null);
        }
        
        /// <summary>
        /// The completion callback is created once and then reused across calls.
        /// </summary>
        public void get_reactions_by_enzymeAsync(string enzyme_id, object userState) {
            if ((this.get_reactions_by_enzymeOperationCompleted == null)) {
                this.get_reactions_by_enzymeOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_reactions_by_enzymeOperationCompleted);
            }
            this.InvokeAsync("get_reactions_by_enzyme", new object[] {
                        enzyme_id}, this.get_reactions_by_enzymeOperationCompleted, userState);
        }
        
        /// <summary>
        /// The last completion relay in this part. It behaves like the others and stays silent
        /// without a subscriber.
        /// </summary>
        private void Onget_reactions_by_enzymeOperationCompleted(object arg) {
            if ((this.get_reactions_by_enzymeCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_reactions_by_enzymeCompletedHandler(this, new get_reactions_by_enzymeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
