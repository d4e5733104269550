namespace CalleVia
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1185.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("RootContainerSharedVertices", Namespace="CalleVia", AnonymousType=true)]
    public class RootContainerSharedVertices {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<IdVertexType> _idVertex;
        public RootContainerSharedVertices() {
            this._idVertex = new System.Collections.Generic.List<IdVertexType>();
        }

        [System.Xml.Serialization.XmlElementAttribute("IdVertex")]
        public System.Collections.Generic.List<IdVertexType> IdVertex {
            get {
                return this._idVertex;
            }
            set {
                this._idVertex = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdVertexSpecified {
            get {
                return (this.IdVertex != null && this.IdVertex.Count != default);
            }
        }
    }
}
