/*
 * Presents a remote creditor lookup service as a single queryable table named ABN. The constructor
 * checks the url and makes a test call with the credentials, then keeps the url and credentials
 * for later lookups. FindMultiple and FindMaxi both go through Find. Find turns the filter and
 * record values into one GETCREDITORInput, calls the getcreditor operation, and projects each
 * returned creditor into a string row ordered like the requested fields. FindAll returns no rows,
 * and any error inside Find is shown in a message box and produces an empty result.
 */
using System;
using System.Collections.Generic;
using MisaRoLib;
using DevExpress.XtraEditors;

namespace MisaRo_Jobpac
{

    internal class DbConnector
        : IDbConnector
    {
        /// <summary>
        /// Find matches incoming field and table names against these constants exactly, so changing
        /// one changes what callers must send.
        /// </summary>
        private const string AbnTableName = "ABN";
        private const string AbnMapFieldCode = "Code";
        private const string AbnMapFieldName = "Name";
        private const string AbnMapFieldTaxCode = "TaxCode";
        private const string AbnMapFieldWkId = "WkId";
        private const string AbnQueryFieldAbn = "ABN";
        private const string AbnQueryFieldClient = "Client";

        /// <summary>
        /// These are set only after the test call in the constructor returns, and every Find reuses
        /// them.
        /// </summary>
        private readonly string m_Url = String.Empty;
        private readonly string m_UserName = String.Empty;
        private readonly string m_Password = String.Empty;

        public bool AllowFindRange()
        {
            return false;
        }

        internal DbConnector(
            string logDirectory, string url, string userName, string password,
            int timeout, ref List<object> connections)
        {
            // A null or empty url is rejected before any network call is made.
            if (String.IsNullOrEmpty(url))
                throw new Exception("Missing url.");
            //
            // NB: This call is just to test the validity of the download log in credentials.
            GETCREDITORInput creditorInput = new GETCREDITORInput();
            // The client code is blank and the ABN is zero, so only the credentials take part. The
            // result is discarded.
            creditorInput.CLIENTCODE = "";
            creditorInput.CREDABN = 0;
            creditorInput.DATABASE = "";
            creditorInput.PASSWORD = password;
            creditorInput.USER = userName;
            GetCreditor(url, creditorInput);
            //
            m_Url = url;
            m_UserName = userName;
            m_Password = password;
        }

        public void Disconnect()
        {
        }

        /// <summary>
        /// Only this one table is offered, and Find rejects any other table name.
        /// </summary>
        public TableName[] GetTables()
        {
            return new[] {
                new TableName(AbnTableName, AbnTableName, String.Empty, false)
            };
        }

        /// <summary>
        /// Only these two names are accepted as filter or record fields. Any other name raises the
        /// "does not exist" error in Find.
        /// </summary>
        public Field[] GetQueryFields(TableName table)
        {
            return new[] {
                new Field(AbnQueryFieldAbn, typeof(decimal)),
                new Field(AbnQueryFieldClient, typeof(string))
            };
        }

        /// <summary>
        /// These fields are read from each returned creditor. Find also accepts the query field
        /// names in its field list.
        /// </summary>
        public Field[] GetMapFields(TableName table)
        {
            return new[] {
                new Field(AbnMapFieldCode, typeof(string)),
                new Field(AbnMapFieldName, typeof(string)),
                new Field(AbnMapFieldTaxCode, typeof(string)),
                new Field(AbnMapFieldWkId, typeof(decimal))
            };
        }

        public Records FindMultiple(
            TableName table, bool filter,
            Field[] filterFields, int[] filterTypes, string[] filterValues,
            Field recordField, Field recordToField, string recordValue,
            Field[] fields, bool alsoTime)
        {
            return Find(
                table, filter,
                filterFields, filterTypes, filterValues, recordField, recordToField, recordValue,
                fields);
        }

        public Records FindMaxi(
            TableName table, bool filter,
            Field[] filterFields, int[] filterTypes, string[] filterValues,
            Field recordField, Field recordToField, string recordValue,
            Field[] fields, bool alsoTime)
        {
            return Find(
                table, filter,
                filterFields, filterTypes, filterValues, recordField, recordToField, recordValue,
                fields);
        }

        /// <summary>
        /// The service is never called here, and the result always has zero rows with the requested
        /// fields.
        /// </summary>
        public Records FindAll(TableName table, Field[] fields, bool alsoTime)
        {
            return new Records(fields, new string[0][]);
        }

        private Records Find(
            TableName table, bool filter,
            Field[] filterFields, int[] filterTypes, string[] filterValues,
            Field recordField, Field recordToField, string recordValue,
            Field[] fields)
        {
            string[][] recordArray;
            // With no fields requested, the record field becomes the only column. For example, a
            // lookup on ABN returns one column holding the ABN sent.
            if (fields.Length == 0)
                fields = new[] {recordField};
            try
            {
                // This exception is thrown inside the try, so it ends in the message box below
                // rather than reaching the caller.
                if (AbnTableName != table.Name)
                    throw new Exception(String.Format(
                        "Table {0} not found", table.DisplayName));
                //
                GETCREDITORInput creditorInput = new GETCREDITORInput();
                List<string[]> filters = new List<string[]>();
                // filterFields and filterValues are paired by index, and empty values are skipped.
                // The record field is added last, so when a filter also names it, the record value
                // overwrites the filter value.
                if (filter)
                    for (int i = 0; i < filterValues.Length; ++i)
                        if (!String.IsNullOrEmpty(filterValues[i]))
                            filters.Add(new[] {
                                filterFields[i].Name, filterValues[i]
                            });
                filters.Add(new[] {
                    recordField.Name, recordValue
                });
                foreach (string[] f in filters)
                    switch (f[0])
                    {
                        case AbnQueryFieldAbn:
                            // A non-numeric value makes Convert.ToDecimal throw, and that error is
                            // caught below. A null string converts to 0.
                            creditorInput.CREDABN = Convert.ToDecimal(f[1]);
                            break;
                        case AbnQueryFieldClient:
                            creditorInput.CLIENTCODE = f[1];
                            break;
                        default:
                            throw new Exception(String.Format(
                                "Field {1} does not exist in table {0}",
                                table.DisplayName, f[0]));
                    }
                // DATABASE is always blank, and the credentials come from construction.
                creditorInput.DATABASE = "";
                creditorInput.PASSWORD = m_Password;
                creditorInput.USER = m_UserName;
                GETCREDITORResult result = GetCreditor(m_Url, creditorInput);
                // The row count comes from CREDCOUNT, not from CREDITOR.Length. If CREDITOR holds
                // fewer entries, the indexing throws and is caught below, giving an empty result.
                recordArray = new string[result.CREDCOUNT][];
                for (int index = 0; index < result.CREDCOUNT; ++index)
                {
                    CRED cred = result.CREDITOR[index];
                    // ABN and Client echo the request rather than the creditor data. For example,
                    // a lookup by ABN 12345 gives "12345" in every row and an empty Client,
                    // because CLIENTCODE was never set and Str turns null into "".
                    string[][] table2 = {
                        new[] {
                            AbnQueryFieldAbn, Str(creditorInput.CREDABN)
                        },
                        new[] {
                            AbnQueryFieldClient, Str(creditorInput.CLIENTCODE)
                        },
                        new[] {
                            AbnMapFieldCode, Str(cred.CCODE)
                        },
                        new[] {
                            AbnMapFieldName, Str(cred.CNAME)
                        },
                        new[] {
                            AbnMapFieldTaxCode, Str(cred.CTAXCODE)
                        },
                        new[] {
                            AbnMapFieldWkId, Str(cred.WkId)
                        }
                    };
                    recordArray[index] = new string[fields.Length];
                    // Each requested field is found by a linear search of table2. A single unknown
                    // name aborts the whole lookup.
                    for (int f = 0; f < fields.Length; ++f)
                    {
                        string fieldName = fields[f].Name;
                        bool found = false;
                        foreach (string[] t in table2)
                        {
                            if (t[0] != fieldName) continue;
                            recordArray[index][f] = t[1];
                            found = true;
                            break;
                        }
                        if (!found)
                            throw new Exception(String.Format(
                                "Field {1} does not exist in table {0}",
                                table.DisplayName, fieldName));
                    }
                }
            }
            catch (Exception ex)
            {
                // Rows filled before the failure are discarded. The caller gets an empty Records
                // and never sees the exception.
                recordArray = new string[0][];
                XtraMessageBox.Show(ex.Message, "Jobpac");
            }
            return new Records(fields, recordArray);
        }

        private static string Str(decimal value)
        {
            // The decimal is formatted with the current culture.
            return value.ToString();
        }

        private static string Str(string value)
        {
            return value ?? String.Empty;
        }

        /// <summary>
        /// A new proxy is created for every call, and its default endpoint is replaced with the
        /// given url. Exceptions from the SOAP call pass to the caller.
        /// </summary>
        private static GETCREDITORResult GetCreditor(string url, GETCREDITORInput creditorInput)
        {
            WSGCRDABN service = new WSGCRDABN();
            service.Url = url;
            return service.getcreditor(creditorInput);
        }

    }
}
