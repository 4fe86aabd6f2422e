namespace ElreRex
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://eserv.nahad.gov.jo")]
    public class ValidationResult {
        
        private int resultCodeField;
        
        private string resultDescField;
        
        private string birthCountryField;
        
        private System.DateTime birthDateField;
        
        private string birthGoveField;
        
        private string birthProvinceField;
        
        private string fullNameField;
        
        private string issuePlaceField;
        
        private string motherNameField;
        
        private string nationalNoField;
        
        private byte[] photoImageField;
        
        public int ResultCode {
            get {
                return this.resultCodeField;
            }
            set {
                this.resultCodeField = value;
            }
        }
        
        public string ResultDesc {
            get {
                return this.resultDescField;
            }
            set {
                this.resultDescField = value;
            }
        }
        
        public string BirthCountry {
            get {
                return this.birthCountryField;
            }
            set {
                this.birthCountryField = value;
            }
        }
        
        public System.DateTime BirthDate {
            get {
                return this.birthDateField;
            }
            set {
                this.birthDateField = value;
            }
        }
        
        public string BirthGove {
            get {
                return this.birthGoveField;
            }
            set {
                this.birthGoveField = value;
            }
        }
        
        public string BirthProvince {
            get {
                return this.birthProvinceField;
            }
            set {
                this.birthProvinceField = value;
            }
        }
        
        public string FullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
        
        public string IssuePlace {
            get {
                return this.issuePlaceField;
            }
            set {
                this.issuePlaceField = value;
            }
        }
        
        public string MotherName {
            get {
                return this.motherNameField;
            }
            set {
                this.motherNameField = value;
            }
        }
        
        public string NationalNo {
            get {
                return this.nationalNoField;
            }
            set {
                this.nationalNoField = value;
            }
        }
        
        public byte[] PhotoImage {
            get {
                return this.photoImageField;
            }
            set {
                this.photoImageField = value;
            }
        }
    }
}
