/*
 * Mutable holder for one certificate entry: id, display name, free-form information and subject.
 * No member validates or derives anything. The two-argument constructor sets only ID and Name,
 * leaving Information and Subject null until assigned.
 */
using System;

namespace Fenvevo.Device.Controllers.CertificateSetupController
{
    public class CertificateInfo
    {
        private String id;
        private String name;
        private String information;
        //SOAP parameters
        private String subject;

        public CertificateInfo()
        {
        }

        public CertificateInfo(String id, String name)
        {
            this.ID = id;
            this.Name = name;
        }

        public String ID
        {
            get { return this.id; }
            set { this.id = value; }
        }

        public String Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public String Information
        {
            get { return this.information; }
            set { this.information = value; }
        }

        //SOAP parameters
        public String Subject
        {
            get { return this.subject; }
            set { this.subject = value; }
        }

    }
}
