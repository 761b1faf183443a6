namespace CyneRex.ProjectPublications.BotStoreServiceReference {
    using System.Runtime.Serialization;
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BotInfo", Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public partial class BotInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string botContentLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int botIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string botNameField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string BotContentLink {
            get {
                return this.botContentLinkField;
            }
            set {
                if ((object.ReferenceEquals(this.botContentLinkField, value) != true)) {
                    this.botContentLinkField = value;
                    this.RaisePropertyChanged("BotContentLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public int BotId {
            get {
                return this.botIdField;
            }
            set {
                if ((this.botIdField.Equals(value) != true)) {
                    this.botIdField = value;
                    this.RaisePropertyChanged("BotId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string BotName {
            get {
                return this.botNameField;
            }
            set {
                if ((object.ReferenceEquals(this.botNameField, value) != true)) {
                    this.botNameField = value;
                    this.RaisePropertyChanged("BotName");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace CyneRex.ProjectPublications.BotStoreServiceReference {
    using System.Runtime.Serialization;
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SaleInfo", Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public partial class SaleInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int botIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime dateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int idField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isRefundedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSubscriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int priceForClientField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int priceForProjectField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime subscriptionDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int subscriptionDaysCountField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public int BotId {
            get {
                return this.botIdField;
            }
            set {
                if ((this.botIdField.Equals(value) != true)) {
                    this.botIdField = value;
                    this.RaisePropertyChanged("BotId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public System.DateTime Date {
            get {
                return this.dateField;
            }
            set {
                if ((this.dateField.Equals(value) != true)) {
                    this.dateField = value;
                    this.RaisePropertyChanged("Date");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public int Id {
            get {
                return this.idField;
            }
            set {
                if ((this.idField.Equals(value) != true)) {
                    this.idField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public bool IsRefunded {
            get {
                return this.isRefundedField;
            }
            set {
                if ((this.isRefundedField.Equals(value) != true)) {
                    this.isRefundedField = value;
                    this.RaisePropertyChanged("IsRefunded");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public bool IsSubscription {
            get {
                return this.isSubscriptionField;
            }
            set {
                if ((this.isSubscriptionField.Equals(value) != true)) {
                    this.isSubscriptionField = value;
                    this.RaisePropertyChanged("IsSubscription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public int PriceForClient {
            get {
                return this.priceForClientField;
            }
            set {
                if ((this.priceForClientField.Equals(value) != true)) {
                    this.priceForClientField = value;
                    this.RaisePropertyChanged("PriceForClient");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public int PriceForProject {
            get {
                return this.priceForProjectField;
            }
            set {
                if ((this.priceForProjectField.Equals(value) != true)) {
                    this.priceForProjectField = value;
                    this.RaisePropertyChanged("PriceForProject");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public System.DateTime SubscriptionDate {
            get {
                return this.subscriptionDateField;
            }
            set {
                if ((this.subscriptionDateField.Equals(value) != true)) {
                    this.subscriptionDateField = value;
                    this.RaisePropertyChanged("SubscriptionDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public int SubscriptionDaysCount {
            get {
                return this.subscriptionDaysCountField;
            }
            set {
                if ((this.subscriptionDaysCountField.Equals(value) != true)) {
                    this.subscriptionDaysCountField = value;
                    this.RaisePropertyChanged("SubscriptionDaysCount");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace CyneRex.ProjectPublications.BotStoreServiceReference {
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="BotStoreServiceReference.BotStoreSoap")]
    public interface BotStoreSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBotList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BotInfo[] GetBotList(string login, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBotList", ReplyAction="*")]
        System.Threading.Tasks.Task<BotInfo[]> GetBotListAsync(string login, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSales", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SaleInfo[] GetSales(string login, string password, string filterByCustomerEmail);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSales", ReplyAction="*")]
        System.Threading.Tasks.Task<SaleInfo[]> GetSalesAsync(string login, string password, string filterByCustomerEmail);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSoldBots", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetSoldBots(string login, string password, string filterByCustomerEmail);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSoldBots", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetSoldBotsAsync(string login, string password, string filterByCustomerEmail);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSaleInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SaleInfo GetSaleInfo(string login, string password, int saleId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSaleInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<SaleInfo> GetSaleInfoAsync(string login, string password, int saleId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetCurrentCustomerEmail", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetCurrentCustomerEmail(string login, string password, string customerEmail);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetCurrentCustomerEmail", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetCurrentCustomerEmailAsync(string login, string password, string customerEmail);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetCurrentCustomerId", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetCurrentCustomerId(string login, string password, string customerEmail);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetCurrentCustomerId", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetCurrentCustomerIdAsync(string login, string password, string customerEmail);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RegisterCustomer", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string RegisterCustomer(string login, string password, string email, string lang);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RegisterCustomer", ReplyAction="*")]
        System.Threading.Tasks.Task<string> RegisterCustomerAsync(string login, string password, string email, string lang);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ResetPassword", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string ResetPassword(string login, string password, string email);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ResetPassword", ReplyAction="*")]
        System.Threading.Tasks.Task<string> ResetPasswordAsync(string login, string password, string email);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetCustomerBoxLink", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetCustomerBoxLink(string login, string password, string customerEmail);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetCustomerBoxLink", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetCustomerBoxLinkAsync(string login, string password, string customerEmail);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SaleBots", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int SaleBots(string login, string password, string customerEmail, string ids, bool isSubscription, int subscriptionDaysCount, int forProducts);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SaleBots", ReplyAction="*")]
        System.Threading.Tasks.Task<int> SaleBotsAsync(string login, string password, string customerEmail, string ids, bool isSubscription, int subscriptionDaysCount, int forProducts);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RefundSale", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string RefundSale(string login, string password, int saleId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RefundSale", ReplyAction="*")]
        System.Threading.Tasks.Task<string> RefundSaleAsync(string login, string password, int saleId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangeSubscription", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string ChangeSubscription(string login, string password, int saleId, int addDays);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangeSubscription", ReplyAction="*")]
        System.Threading.Tasks.Task<string> ChangeSubscriptionAsync(string login, string password, int saleId, int addDays);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateBot", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string CreateBot(string login, string password, string botName, string fileName, string comment);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateBot", ReplyAction="*")]
        System.Threading.Tasks.Task<string> CreateBotAsync(string login, string password, string botName, string fileName, string comment);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UploadBotContent", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string UploadBotContent(string login, string password, int botId, string botContent, string comment);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UploadBotContent", ReplyAction="*")]
        System.Threading.Tasks.Task<string> UploadBotContentAsync(string login, string password, int botId, string botContent, string comment);
    }
}
