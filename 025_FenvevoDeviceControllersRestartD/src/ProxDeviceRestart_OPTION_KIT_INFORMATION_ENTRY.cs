namespace Fenvevo.Device.Controllers.RestartDeviceController
{
   using System.Xml.Serialization;


   /// <remarks/>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.vendor.example/ws/device-wsdl/information/device_control")]
   public partial class OPTION_KIT_INFORMATION_ENTRY
   {

      private string statusField;

      private string activate_modeField;

      private int remaining_trial_coutersField;

      private bool remaining_trial_coutersFieldSpecified;

      private DATE_TIME_ENTRY expiratio_date_of_trialField;

      /// <remarks/>
      public string status
      {
         get
         {
            return this.statusField;
         }
         set
         {
            this.statusField = value;
         }
      }

      /// <remarks/>
      public string activate_mode
      {
         get
         {
            return this.activate_modeField;
         }
         set
         {
            this.activate_modeField = value;
         }
      }

      /// <remarks/>
      public int remaining_trial_couters
      {
         get
         {
            return this.remaining_trial_coutersField;
         }
         set
         {
            this.remaining_trial_coutersField = value;
         }
      }

      /// <remarks/>
      [System.Xml.Serialization.XmlIgnoreAttribute()]
      public bool remaining_trial_coutersSpecified
      {
         get
         {
            return this.remaining_trial_coutersFieldSpecified;
         }
         set
         {
            this.remaining_trial_coutersFieldSpecified = value;
         }
      }

      /// <remarks/>
      public DATE_TIME_ENTRY expiratio_date_of_trial
      {
         get
         {
            return this.expiratio_date_of_trialField;
         }
         set
         {
            this.expiratio_date_of_trialField = value;
         }
      }
   }



   /// <remarks/>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.vendor.example/ws/device-wsdl/information/device_control")]
   [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
   public partial class get_service_informationResponse
   {

      private string resultField;

      private string informationField;

      private string versionField;

      private string release_dateField;

      private string model_nameField;

      /// <remarks/>
      public string result
      {
         get
         {
            return this.resultField;
         }
         set
         {
            this.resultField = value;
         }
      }

      /// <remarks/>
      public string information
      {
         get
         {
            return this.informationField;
         }
         set
         {
            this.informationField = value;
         }
      }

      /// <remarks/>
      public string version
      {
         get
         {
            return this.versionField;
         }
         set
         {
            this.versionField = value;
         }
      }

      /// <remarks/>
      public string release_date
      {
         get
         {
            return this.release_dateField;
         }
         set
         {
            this.release_dateField = value;
         }
      }

      /// <remarks/>
      public string model_name
      {
         get
         {
            return this.model_nameField;
         }
         set
         {
            this.model_nameField = value;
         }
      }
   }



   /// <remarks/>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.vendor.example/ws/device-wsdl/information/device_control")]
   public partial class restart_deviceRequest
   {
   }



   /// <remarks/>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.vendor.example/ws/device-wsdl/information/device_control")]
   [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
   public partial class restart_deviceResponse
   {

      private string resultField;

      /// <remarks/>
      public string result
      {
         get
         {
            return this.resultField;
         }
         set
         {
            this.resultField = value;
         }
      }
   }



   /// <remarks/>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.vendor.example/ws/device-wsdl/information/device_control")]
   public partial class restart_networkRequest
   {
   }



   /// <remarks/>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.vendor.example/ws/device-wsdl/information/device_control")]
   [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
   public partial class restart_networkResponse
   {

      private string resultField;

      /// <remarks/>
      public string result
      {
         get
         {
            return this.resultField;
         }
         set
         {
            this.resultField = value;
         }
      }
   }



   /// <remarks/>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.vendor.example/ws/device-wsdl/information/device_control")]
   public partial class reset_factory_defaultRequest
   {
   }



   /// <remarks/>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.vendor.example/ws/device-wsdl/information/device_control")]
   [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
   public partial class reset_factory_defaultResponse
   {

      private string resultField;

      /// <remarks/>
      public string result
      {
         get
         {
            return this.resultField;
         }
         set
         {
            this.resultField = value;
         }
      }
   }



   /// <remarks/>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.vendor.example/ws/device-wsdl/information/device_control")]
   public partial class get_option_kit_informationRequest
   {

      private string typeField;

      /// <remarks/>
      public string type
      {
         get
         {
            return this.typeField;
         }
         set
         {
            this.typeField = value;
         }
      }
   }


   /// <remarks/>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
   [System.SerializableAttribute()]
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
   [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.vendor.example/ws/device-wsdl/information/device_control")]
   [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
   public partial class get_option_kit_informationResponse
   {

      private string resultField;

      private OPTION_KIT_INFORMATION_ENTRY informationField;

      /// <remarks/>
      public string result
      {
         get
         {
            return this.resultField;
         }
         set
         {
            this.resultField = value;
         }
      }

      /// <remarks/>
      public OPTION_KIT_INFORMATION_ENTRY information
      {
         get
         {
            return this.informationField;
         }
         set
         {
            this.informationField = value;
         }
      }
   }
}
