/*
 * Talks to a device's job accounting SOAP service: GetAccounts reads the device's account list
 * with its counters, AddAccount adds one account, and DeleteAccounts removes accounts by id. Every
 * call goes through Invoke, which opens a new SOAP client on the device's adaptor address joined
 * with the service path, sends one request and disposes the client.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

namespace Fenvevo.Account.Controllers.AccountController
{
    using Account = Fenvevo.Account.Data.AccountInfoData.Account;

    /// <summary>
    /// The device's accounts (job accounting) over its web service setting/job_accounting: the list
    /// with each account's counters, an account added, accounts deleted by their ids.
    /// </summary>
    public static partial class AccountController
    {
        private const string SERVICE = "/ws/km-wsdl/setting/job_accounting";
        private const string NAMESPACE = "http://www.jalrovikmita.com/ws/km-wsdl/setting/job_accounting";

        /// <summary>The device's accounts with their counters (002's Account).</summary>
        public static List<Account> GetAccounts(ConnectionInfo connection, string deviceId)
        {
            // The enumeration request is sent first and its answer is not read. The list request
            // follows on a new client.
            Invoke(connection, new SoapRequest("ns1", "create_account_enumeration", NAMESPACE), null);
            AccountListResponse answer = (AccountListResponse)Invoke(connection, new SoapRequest("ns1", "get_account_list", NAMESPACE), typeof(AccountListResponse));
            List<Account> accounts = new List<Account>();
            // A response with no account elements leaves the array null, which yields an empty
            // list. Only the id, the name and the four totals are copied, and every account gets
            // the given deviceId.
            foreach (AccountEntry entry in answer.account ?? new AccountEntry[0])
                accounts.Add(new Account
                {
                    DeviceID = deviceId,
                    AccountID = entry.account_id,
                    AccountName = entry.account_name,
                    PrintTotal = entry.print_total,
                    CopyTotal = entry.copy_total,
                    ScanTotal = entry.scan_total,
                    FaxTransmissionPages = entry.fax_transmission_pages
                });
            return accounts;
        }

        public static void AddAccount(ConnectionInfo connection, Account account)
        {
            SoapRequest request = new SoapRequest("ns1", "add_account", NAMESPACE);
            // Only the id and the name are sent.
            request.addParam("account", new AccountEntry { account_id = account.AccountID, account_name = account.AccountName });
            Invoke(connection, request, null);
        }

        public static void DeleteAccounts(ConnectionInfo connection, IList<string> accountIds)
        {
            SoapRequest request = new SoapRequest("ns1", "delete_account", NAMESPACE);
            // All ids go into one request as repeated account_id parameters. An empty list still
            // sends the request, with no ids.
            foreach (string id in accountIds)
                request.addParam("account_id", id);
            Invoke(connection, request, null);
        }

        private static object Invoke(ConnectionInfo connection, SoapRequest request, Type answer)
        {
            // A null answer type means no typed result is asked for.
            using (SoapClientService service = new SoapClientService(connection.GetAdaptorParams().AdaptorSoapParams.Uri + SERVICE))
            {
                // 10000 is set on each new client, because clients are never reused.
                service.Timeout = 10000;
                return service.Invoke(request, answer);
            }
        }

        /// <summary>One account of the service's list; its counters are kept by the device.</summary>
        public class AccountEntry
        {
            public string account_id;
            public string account_name;
            /// <summary>
            /// Nullable, so a counter missing from the response stays null instead of becoming 0.
            /// </summary>
            public long? print_total;
            public long? copy_total;
            public long? scan_total;
            public long? fax_transmission_pages;
        }

        public class AccountListResponse
        {
            /// <summary>
            /// Read as repeated account elements with no wrapper element. A response without any
            /// account elements leaves the array null.
            /// </summary>
            [XmlElement("account")]
            public AccountEntry[] account;
            public string result;
        }
    }
}
