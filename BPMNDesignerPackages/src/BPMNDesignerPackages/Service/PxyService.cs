/*
 * Calls a remote designer server from inside Visual Studio and hands back its replies as strings,
 * DataSets or rule objects. The parameterless constructor finds the server currently selected in
 * the servers explorer tool window and builds a client for it on port 6002. Most operations follow
 * one pattern: a fresh InvokeRequest gets a method name of the form "Interface|Operation" and a
 * ParamList serialized to a string, the client's Invoke sends it, and the reply's Result is
 * returned as is, decompressed, or read as XML into a DataSet. Failures are reported in one of two
 * ways. If no current server is known, any failure becomes a FunctionalException carrying
 * Resources.NoConnection. Service faults go through ConvertFaultToException, which keeps only a
 * message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Data;
using System.ServiceModel;
using System.ComponentModel.Design;

using JALREVIK.BPMSuite.Common.Entities.DesignerServers;
using JALREVIK.BPMSuite.Common.Entities.DesignerProfiles;
using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;
using JALREVIK.BPMSuite.Common.Entities.DesignerBusinessRules; 
using JALREVIK.BPMSuite.Common.Entities.DesignerDocumentation;

// References
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.OLE.Interop;
using EnvDTE;
using Elrevio.LorneZa.Helpers.Exeptions;
using Elrevio.LorneZa.Helpers.Compression;
using BPMNDesignerPackages.Properties;
using BPMNDesignerPackages.ServersExplorer;
using BPMNDesignerPackages.TeldeVex;
using JALREVIK.BPMSuite.DigitalGate.SiteHelper;
using System.Threading;
using Thread = System.Threading.Thread;
using InvokeRequest = BriteNex.TeldeVex.InvokeRequest;
using InvokeResponse = BriteNex.TeldeVex.InvokeResponse;
using System.Globalization;

namespace BPMNDesignerPackages.Service
{
    using BusinessRules = JALREVIK.BPMSuite.Common.Entities.DesignerBusinessRules.BusinessRules;
    /// <summary>
    /// Holds one client and one server selection per instance, and every operation uses the same
    /// fields. Build an instance either from the explorer selection or from an explicit server name
    /// before calling any operation.
    /// </summary>
    public class PxyService
    {

        #region Propoerties
        /// <summary>
        /// Request and reply of the most recent call. Every operation replaces both, so each holds
        /// only the last call's values and nothing outlives a single call.
        /// </summary>
        InvokeRequest oRequest = null;
        InvokeResponse oResponse = null;

        /// <summary>
        /// Client for the server endpoint. It stays null when the parameterless constructor cannot
        /// reach the explorer window or finds no selected server.
        /// </summary>
        PBRESIClient m_oClient = null;

        /// <summary>
        /// Source of the User and Password most operations send. Its null test in every catch block
        /// decides whether a failure is reported as "no connection" or rethrown unchanged.
        /// </summary>
        ServersServer oCurrentServer = null;
        WinServersExplorer oServerExplorer = null;

        #endregion

        #region Constructors
        public PxyService()
        {
            // Forces Spanish culture on the calling thread, ignoring user overrides because the
            // second argument is false. The change also affects formatting and parsing done later
            // on that thread by other code, for example Convert calls.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES", false);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES", false);

            try
            {

                // Gets the Visual Studio automation object from the shell's global service
                // provider. Any failure here or in the window lookup below ends the constructor
                // early.
                DTE oDTE = ((DTE)Package.GetGlobalService(typeof(DTE)));
                
                // Looks up the explorer tool window by the caption stored in resources and casts
                // its hosted object. If the window is missing or of another type, the catch leaves
                // both the client and the current server null.
                oServerExplorer = (WinServersExplorer)oDTE.Windows.Item(Resources.zServerExplorer).Object;
            }
            catch
            {
                return;
            }

            oCurrentServer = new ServersServer();

            // Whatever server is selected in the explorer becomes the current server. When nothing
            // is selected this is null, no client is built, and later operations report
            // NoConnection.
            oCurrentServer = oServerExplorer.DesignerServerExplorer.SelectedCurrentServer;

            if (oCurrentServer != null)
            {

                m_oClient = new PBRESIClient("ServiceDesigner",
                                            @"http://" + oCurrentServer.ServerName + ":6002/TeldeVex/");

            }

        }

        /// <summary>
        /// Builds a client for the named host without reading the explorer, so oCurrentServer stays
        /// null. Operations that read stored credentials or check oCurrentServer then fail with
        /// NoConnection. ConnectServer, OrganizationsGetStartLinkByPngId and
        /// BusinessRulesConditiosByRule read neither, so they can still succeed.
        /// </summary>
        public PxyService(string ServerName)
        {
            m_oClient = new PBRESIClient("ServiceDesigner", @"http://" + ServerName + ":6002/TeldeVex/");
        }
        #endregion

        #region Destructor
        /// <summary>
        /// The finalizer only clears the client field.
        /// </summary>
        ~PxyService()
        {
            m_oClient = null;
        }
        #endregion

        #region Connector

        /// <summary>
        /// Checks credentials passed by the caller, not the stored ones, and returns the server's
        /// Result. Failures other than service faults come back as a returned string rather than an
        /// exception, so callers must inspect the text to tell success from error.
        /// </summary>
        public string ConnectServer(string pUser, string pPassword)
        {
            try
            {
                oRequest = new InvokeRequest();

                // The part before the bar names the server-side interface, and the part after it
                // the operation, as in every other Invoke-based call here.
                oRequest.MethodName = "BPDSynchronization|Connect";

                ParamList oParams = new ParamList();

                oParams.Add("UsrId", pUser);
                oParams.Add("UsrPwd", pPassword);

                // The request carries its parameters as one string produced by ParamList, not as
                // typed arguments.
                oRequest.ParamList = oParams.ToString();

                oResponse = new InvokeResponse();

                oResponse = m_oClient.Invoke(oRequest);

                return oResponse.Result;
            }

            catch (FaultException<ExceptionDetail> ex)
            {
                // An exception thrown from inside a catch block is not caught by the sibling catch
                // below, so a fault leaves this method as an exception rather than as returned
                // text.
                throw ConvertFaultToException(ex);
            }
            catch (Exception Ex)
            {
                // A message containing this code is returned bare. Any other failure is prefixed
                // with "Error: " and followed by the inner exception's message when there is one.
                // For example, "Timeout" with no inner exception gives "Error: Timeout - ".
                if (Ex.Message.IndexOf("TCP error code 10061") > -1)
                {
                    return Ex.Message;
                }
                else
                {
                    return "Error: " + Ex.Message + " - " + (Ex.InnerException != null ? Ex.InnerException.Message : String.Empty);
                }
            }

        }

        #endregion        

        #region Process

        //All versions by process
        public string BPGetAllVersionsByProcess(int pPngId)
        {
            try
            {
                oRequest = new InvokeRequest();

                oRequest.MethodName = "BPDSynchronization|BusinessProcessGetOneAllVersions";

                ParamList oParams = new ParamList();

                // If oCurrentServer is null, this dereference throws, and the catch turns that
                // into the NoConnection exception.
                oParams.Add("UsrId", oCurrentServer.User);
                oParams.Add("UsrPwd", oCurrentServer.Password);
                oParams.Add("PngId", pPngId);
                // ServerId is sent as the four-character text "null", not as a null reference.
                oParams.Add("ServerId", "null");

                oRequest.ParamList = oParams.ToString();

                oResponse = new InvokeResponse();

                oResponse = m_oClient.Invoke(oRequest);

                return oResponse.Result;
            }
            catch
            {
                if (oCurrentServer == null)
                {
                    throw new FunctionalException(Resources.NoConnection);
                }
                else
                {
                    throw;
                }
            }

        }

        //All process
        public string BusinessProcessGetAll()
        {
            try
            {
                oRequest = new InvokeRequest();

                oRequest.MethodName = "BPDSynchronization|BusinessProcessGetAll";

                ParamList oParams = new ParamList();

                oParams.Add("UsrId", oCurrentServer.User);
                oParams.Add("UsrPwd", oCurrentServer.Password);

                oParams.Add("ServerId", "null");

                // Asks the server to apply its rights check to the listing. The same flag is sent
                // by the start-link listing and by delete.
                oParams.Add("ValidateRights", true);

                oRequest.ParamList = oParams.ToString();

                oResponse = new InvokeResponse();

                oResponse = m_oClient.Invoke(oRequest);

                // This reply is compressed and is decompressed before returning.
                // BusinessProcessGetAllWithStartLink returns its Result untouched.
                return CompressionHelper.Decompress(oResponse.Result);
            }
            catch (FaultException<ExceptionDetail> ex)
            {
                throw ConvertFaultToException(ex);
            }
            catch
            {
                if (oCurrentServer == null)
                {
                    throw new FunctionalException(Resources.NoConnection);
                }
                else
                {
                    throw;
                }
            }

        }

        //All process
        public string BusinessProcessGetAllWithStartLink()
        {
            try
            {
                oRequest = new InvokeRequest();

                oRequest.MethodName = "BPDSynchronization|BusinessProcessGetAllWithStartLink";

                ParamList oParams = new ParamList();

                oParams.Add("UsrId", oCurrentServer.User);
                oParams.Add("UsrPwd", oCurrentServer.Password);

                oParams.Add("ServerId", "null");

                oParams.Add("ValidateRights", true);

                oRequest.ParamList = oParams.ToString();

                oResponse = new InvokeResponse();

                oResponse = m_oClient.Invoke(oRequest);

                return oResponse.Result;
            }
            catch
            {
                if (oCurrentServer == null)
                {
                    throw new FunctionalException(Resources.NoConnection);
                }
                else
                {
                    throw;
                }
            }

        }

        //Set version active or inactive
        public void BPActiveVersionProcess(int pPngId, int pVersionId, bool pActive)
        {
            try
            {
                oRequest = new InvokeRequest();

                oRequest.MethodName = "BPDSynchronization|BusinessProcessSetActive";

                ParamList oParams = new ParamList();

                oParams.Add("UsrId", oCurrentServer.User);
                oParams.Add("UsrPwd", oCurrentServer.Password);

                oParams.Add("PngId", pPngId);

                oParams.Add("VersionId", pVersionId);
                // Convert.ToInt32 maps true to 1 and false to 0, which is the integer form the
                // server receives.
                oParams.Add("VersionActive", Convert.ToInt32(pActive));

                oRequest.ParamList = oParams.ToString();

                oResponse = new InvokeResponse();

                // The reply is ignored. Failure is visible only as an exception.
                oResponse = m_oClient.Invoke(oRequest);
            }
            catch
            {
                if (oCurrentServer == null)
                {
                    throw new FunctionalException(Resources.NoConnection);
                }
                else
                {
                    throw;
                }
            }

        }

        //Delete Process by Id
        public void BPDeleteVersionByProcess(int pPngId, int pVersionId)
        {
            try
            {
                oRequest = new InvokeRequest();

                oRequest.MethodName = "BPDSynchronization|BusinessProcessDel";

                ParamList oParams = new ParamList();

                oParams.Add("UsrId", oCurrentServer.User);
                oParams.Add("UsrPwd", oCurrentServer.Password);

                oParams.Add("PngId", pPngId);
                oParams.Add("VersionId", pVersionId);

                oParams.Add("ValidateRights", true);


                oRequest.ParamList = oParams.ToString();

                oResponse = new InvokeResponse();

                // Nothing from the reply is returned, so callers learn of a failed delete only
                // through the exception path.
                oResponse = m_oClient.Invoke(oRequest);
            }
            catch (FaultException<ExceptionDetail> ex)
            {
                throw ConvertFaultToException(ex);
            }
            catch
            {
                if (oCurrentServer == null)
                {
                    throw new FunctionalException(Resources.NoConnection);
                }
                else
                {
                    throw;
                }
            }
        }

        #endregion

        #region Connector
        public string ConnectorsGetAll()
        {
            try
            {
                // Throws a plain exception only so the catch below can turn it into NoConnection.
                // Callers never see this exception itself.
                if (oCurrentServer == null)
                {
                    throw new Exception(); ;
                }
                oRequest = new InvokeRequest();

                oRequest.MethodName = "BPDSynchronization|ConnectorsFunctionsGetAll";

                ParamList oParams = new ParamList();

                oParams.Add("UsrId", oCurrentServer.User);
                oParams.Add("UsrPwd", oCurrentServer.Password);

                oRequest.ParamList = oParams.ToString();

                oResponse = new InvokeResponse();

                oResponse = m_oClient.Invoke(oRequest);

                return oResponse.Result;
            }
            catch (FaultException<ExceptionDetail> ex)
            {
                throw ConvertFaultToException(ex);
            }
            catch
            {
                if (oCurrentServer == null)
                {
                    throw new FunctionalException(Resources.NoConnection);
                }
                else
                {
                    throw;
                }
            }

        }

        public DataSet ConnectorsGetOne(int pFncId)
        {
            try
            {

                if (oCurrentServer == null)
                {
                    throw new Exception(); ;
                }

                oRequest = new InvokeRequest();

                oRequest.MethodName = "BPDSynchronization|ConnectorsGetOneNode";

                ParamList oParams = new ParamList();

                // Only the connector id is sent. No credentials go with this request.
                oParams.Add("FncId", pFncId);

                oRequest.ParamList = oParams.ToString();

                oResponse = new InvokeResponse();

                oResponse = m_oClient.Invoke(oRequest);

                DataSet dsConnectorsParameters;

                // The Result text is turned into UTF-16 bytes so that DataSet.ReadXml can read it
                // from a stream. The DataSet's tables come from the reply's XML.
                System.IO.MemoryStream oMs = new System.IO.MemoryStream(System.Text.Encoding.Unicode.GetBytes(oResponse.Result));

                dsConnectorsParameters = new DataSet();

                dsConnectorsParameters.ReadXml(oMs);

                return dsConnectorsParameters;

            }
            catch (FaultException<ExceptionDetail> ex)
            {
                throw ConvertFaultToException(ex);
            }
            catch
            {
                if (oCurrentServer == null)
                {
                    throw new FunctionalException(Resources.NoConnection);
                }
                else
                {
                    throw;
                }
            }
        }


        public string OrganizationsGetAll()
        {
            try
            {
                oRequest = new InvokeRequest();

                oRequest.MethodName = "BPDSynchronization|OrganizationsGetAll";

                ParamList oParams = new ParamList();

                // Without a current server this line throws before anything is sent, and the catch
                // reports NoConnection.
                oParams.Add("UsrId", oCurrentServer.User);
                oParams.Add("UsrPwd", oCurrentServer.Password);


                oRequest.ParamList = oParams.ToString();

                oResponse = new InvokeResponse();

                oResponse = m_oClient.Invoke(oRequest);

                return oResponse.Result;
            }
            catch
            {
                if (oCurrentServer == null)
                {
                    throw new FunctionalException(Resources.NoConnection);
                }
                else
                {
                    throw;
                }
            }

        }

        public string OrganizationsGetAllWithStartLink()
        {
            try
            {
                oRequest = new InvokeRequest();

                oRequest.MethodName = "BPDSynchronization|OrganizationsGetAllWithStartLink";

                ParamList oParams = new ParamList();

                oParams.Add("UsrId", oCurrentServer.User);
                oParams.Add("UsrPwd", oCurrentServer.Password);


                oRequest.ParamList = oParams.ToString();

                oResponse = new InvokeResponse();

                oResponse = m_oClient.Invoke(oRequest);

                return oResponse.Result;
            }
            catch
            {
                if (oCurrentServer == null)
                {
                    throw new FunctionalException(Resources.NoConnection);
                }
                else
                {
                    throw;
                }
            }

        }

        /// <summary>
        /// Sends the method BusinessProcessGetStartLinkByPngId even though the C# name starts with
        /// Organizations. It sends no credentials, so it works with the server-name constructor.
        /// </summary>
        public string OrganizationsGetStartLinkByPngId(long pPngId, long pVersionId)
        {
            try
            {
                oRequest = new InvokeRequest();

                oRequest.MethodName = "BPDSynchronization|BusinessProcessGetStartLinkByPngId";

                ParamList oParams = new ParamList();

                oParams.Add("PngId", pPngId);
                oParams.Add("VersionId", pVersionId);

                oRequest.ParamList = oParams.ToString();

                oResponse = new InvokeResponse();

                oResponse = m_oClient.Invoke(oRequest);

                return oResponse.Result;
            }
            catch
            {
                if (oCurrentServer == null)
                {
                    throw new FunctionalException(Resources.NoConnection);
                }
                else
                {
                    throw;
                }
            }

        }
        #endregion

        #region Save reservation
        /// <summary>
        /// Returns the new process id as the server's raw text; callers must parse it themselves.
        /// </summary>
        public string BusinessProcessGetNewPngId()
        {
            try
            {
                oRequest = new InvokeRequest();

                oRequest.MethodName = "BPDSynchronization|BusinessProcessGetNewPngId";

                ParamList oParams = new ParamList();

                oParams.Add("UsrId", oCurrentServer.User);
                oParams.Add("UsrPwd", oCurrentServer.Password);


                oRequest.ParamList = oParams.ToString();

                oResponse = new InvokeResponse();

                oResponse = m_oClient.Invoke(oRequest);

                return oResponse.Result;

            }
            catch
            {
                if (oCurrentServer == null)
                {
                    throw new FunctionalException(Resources.NoConnection);
                }
                else
                {
                    throw;
                }
            }

        }

        /// <summary>
        /// Asks for the next version number of an existing process. The id comes back as text, like
        /// the new process id.
        /// </summary>
        public string BusinessProcessGetNewVersionId(int pPngId)
        {
            try
            {
                oRequest = new InvokeRequest();

                oRequest.MethodName = "BPDSynchronization|BusinessProcessGetNewVersionId";

                ParamList oParams = new ParamList();

                oParams.Add("UsrId", oCurrentServer.User);
                oParams.Add("UsrPwd", oCurrentServer.Password);

                oParams.Add("PngId", pPngId);

                oRequest.ParamList = oParams.ToString();

                oResponse = new InvokeResponse();

                oResponse = m_oClient.Invoke(oRequest);

                return oResponse.Result;

            }
            catch
            {
                if (oCurrentServer == null)
                {
                    throw new FunctionalException(Resources.NoConnection);
                }
                else
                {
                    throw;
                }
            }

        }

        public string BusinessProcessAdd(int pPngId, int pVersionId, string pPngDescription,
                                        string pPngDefinition, string pServerId, int pVersionActive)
        {
            try
            {
                oRequest = new InvokeRequest();

                oRequest.MethodName = "BPDSynchronization|BusinessProcessAdd";

                ParamList oParams = new ParamList();

                oParams.Add("UsrId", oCurrentServer.User);
                oParams.Add("UsrPwd", oCurrentServer.Password);

                oParams.Add("PngId", pPngId);

                oParams.Add("VersionId", pVersionId);
                oParams.Add("PngDescription", pPngDescription);
                // The definition is compressed before sending, which mirrors the decompression
                // done on the listing reply in BusinessProcessGetAll. Callers pass plain text.
                pPngDefinition = CompressionHelper.Compress(pPngDefinition);
                oParams.Add("PngDefinition", pPngDefinition);

                oParams.Add("ServerId", pServerId);
                // Whether the version is active is sent as an int supplied by the caller, not as a
                // bool.
                oParams.Add("VersionActive", pVersionActive);

                oRequest.ParamList = oParams.ToString();

                oResponse = new InvokeResponse();

                oResponse = m_oClient.Invoke(oRequest);

                return oResponse.Result;
            }
            catch (FaultException<ExceptionDetail> ex)
            {
                throw ConvertFaultToException(ex);
            }
            catch
            {
                if (oCurrentServer == null)
                {
                    throw new FunctionalException(Resources.NoConnection);
                }
                else
                {
                    throw;
                }
            }

        }

        /// <summary>
        /// Sends the same parameters as BusinessProcessAdd, compression included; only the server
        /// operation differs.
        /// </summary>
        public string BusinessProcessUpdate(int pPngId, int pVersionId, string pPngDescription,
                                        string pPngDefinition, string pServerId, int pVersionActive)
        {
            try
            {
                oRequest = new InvokeRequest();

                oRequest.MethodName = "BPDSynchronization|BusinessProcessUpdate";

                ParamList oParams = new ParamList();

                oParams.Add("UsrId", oCurrentServer.User);
                oParams.Add("UsrPwd", oCurrentServer.Password);

                oParams.Add("PngId", pPngId);

                oParams.Add("VersionId", pVersionId);
                oParams.Add("PngDescription", pPngDescription);
                pPngDefinition = CompressionHelper.Compress(pPngDefinition);
                oParams.Add("PngDefinition", pPngDefinition);

                oParams.Add("ServerId", pServerId);
                oParams.Add("VersionActive", pVersionActive);

                oRequest.ParamList = oParams.ToString();

                oResponse = new InvokeResponse();

                oResponse = m_oClient.Invoke(oRequest);

                return oResponse.Result;
            }
            catch (FaultException<ExceptionDetail> ex)
            {
                throw ConvertFaultToException(ex);
            }
            catch
            {
                if (oCurrentServer == null)
                {
                    throw new FunctionalException(Resources.NoConnection);
                }
                else
                {
                    throw;
                }
            }

        }

        /// <summary>
        /// Uses a typed client operation instead of Invoke with a ParamList, and sends the
        /// subprocess list as an object graph. No credentials are included.
        /// </summary>
        public void BusinessProcessBPMNAdd(int pPngId, int pVersionId, List<BusinessProcessBPMNDefinition> pSubprocessesList)
        {
           
            BusinessProcessBPMNAddRequest oBizProcessRequest = new BusinessProcessBPMNAddRequest();

            oBizProcessRequest.PngId = pPngId;
            oBizProcessRequest.VersionId = pVersionId;
            oBizProcessRequest.SubProcesses = pSubprocessesList;

            //Connect Client
            try
            {
                // This check runs before the client is touched. Without it, a null client from a
                // failed constructor would surface as a NullReferenceException, which the catch
                // would report the same way.
                if (oCurrentServer == null)
                {
                    throw new Exception();
                }

                m_oClient.BusinessProcessBPMNAdd(oBizProcessRequest);
            }
            catch
            {
                if (oCurrentServer == null)
                {
                    throw new FunctionalException(Resources.NoConnection);
                }
                else
                {
                    throw;
                }
            }

        }

        public DataSet BusinessProcessBPMNGetOne(int pPngId, int pVersionId)
        {
            try
            {
                if (oCurrentServer == null)
                {
                    throw new Exception(); ;
                }
                oRequest = new InvokeRequest();

                oRequest.MethodName = "BPDSynchronization|BusinessProcessBPMNGetOne";

                ParamList oParams = new ParamList();

                oParams.Add("PngId", pPngId);
                oParams.Add("VersionId", pVersionId);


                oRequest.ParamList = oParams.ToString();

                oResponse = new InvokeResponse();

                oResponse = m_oClient.Invoke(oRequest);


                DataSet dsBPMNElements;

                // Parsed like the connector reply: the text becomes UTF-16 bytes, and ReadXml
                // builds the tables from the XML.
                System.IO.MemoryStream oMs = new System.IO.MemoryStream(System.Text.Encoding.Unicode.GetBytes(oResponse.Result));

                dsBPMNElements = new DataSet();

                dsBPMNElements.ReadXml(oMs);

                return dsBPMNElements;
            }
            catch
            {
                if (oCurrentServer == null)
                {
                    throw new FunctionalException(Resources.NoConnection);
                }
                else
                {
                    throw;
                }
            }

        }
        #endregion

        #region Profiles

        public string GetAllProfiles()
        {
            try
            {
                if (oCurrentServer == null)
                {
                    throw new Exception(); ;
                }

                oRequest = new InvokeRequest();

                // Calls a different server interface from the BPDSynchronization calls and sends
                // an empty parameter list.
                oRequest.MethodName = "ProfInterface|GetAll";

                ParamList oParams = new ParamList();

                oRequest.ParamList = oParams.ToString();

                oResponse = new InvokeResponse();

                oResponse = m_oClient.Invoke(oRequest);

                return oResponse.Result;
            }
            catch
            {
                if (oCurrentServer == null)
                {
                    throw new FunctionalException(Resources.NoConnection);
                }
                else
                {
                    throw;
                }
            }

        }

        #endregion

        #region BusinessRules

        public BusinessRules BusinessRulesGetAll()
        {
            try
            {
                if (oCurrentServer == null)
                {
                    throw new Exception(); ;
                }

                oRequest = new InvokeRequest();

                // Requests the enabled rules. Each rule's conditions are then fetched with one
                // more call, so a reply with five rules costs six round trips in total.
                oRequest.MethodName = "BusinessRulesInterface|BR_Brules_GetAll_Enabled";

                ParamList oParams = new ParamList();

                oRequest.ParamList = oParams.ToString();

                oResponse = new InvokeResponse();

                oResponse = m_oClient.Invoke(oRequest);

                System.IO.MemoryStream oMs = new System.IO.MemoryStream(System.Text.Encoding.Unicode.GetBytes(oResponse.Result));

                DataSet dsBRulesParameters = new DataSet();

                // The whole reply is parsed into this DataSet before the loop starts. That is why
                // the per-rule calls inside the loop can overwrite oRequest and oResponse without
                // harm.
                dsBRulesParameters.ReadXml(oMs);

                List<BusinessRulesBusinessRule> oListBusinessRules = new List<BusinessRulesBusinessRule>();

                // Assumes the reply has at least one table; if it has none, Tables[0] throws and
                // the exception is rethrown.
                foreach (DataRow row in dsBRulesParameters.Tables[0].Rows)
                {
                    BusinessRulesBusinessRule oBrBusinessRule = new BusinessRulesBusinessRule();

                    // Columns are read by position: code, name, description, priority, type,
                    // enabled. A change in the server's column order breaks this mapping.
                    // Convert.ToInt32 throws on DBNull.
                    oBrBusinessRule.code = Convert.ToInt32(row[0]);
                    oBrBusinessRule.Name = row[1].ToString();
                    oBrBusinessRule.Description = row[2].ToString();
                    oBrBusinessRule.Priority = row[3].ToString();
                    oBrBusinessRule.Type = Convert.ToInt32(row[4]);
                    oBrBusinessRule.Enabled = Convert.ToBoolean(row[5]);
                    // Nested server call for this rule's conditions. Its failures propagate
                    // unchanged and abort the whole listing.
                    oBrBusinessRule.Conditions = BusinessRulesConditiosByRule(oBrBusinessRule.code).ToArray();
                    oListBusinessRules.Add(oBrBusinessRule);
                }
                BusinessRules oBusinessRules = new BusinessRules();
                oBusinessRules.BusinessRule = oListBusinessRules.ToArray();

                return oBusinessRules;

            }
            catch
            {
                if (oCurrentServer == null)
                {
                    throw new FunctionalException(Resources.NoConnection);
                }
                else
                {
                    throw;
                }
            }

        }

        /// <summary>
        /// Needs neither credentials nor oCurrentServer. The catch only rethrows, so failures are
        /// never translated into NoConnection.
        /// </summary>
        public List<BusinessRulesBusinessRuleConditions> BusinessRulesConditiosByRule(int pIdBRule)
        {
            try
            {
                DataSet dsBRulesParameters;
                oRequest = new InvokeRequest();

                oRequest.MethodName = "BusinessRulesInterface|BR_Brules_GetAllConditions";

                ParamList oParams = new ParamList();

                oParams.Add("BRule", pIdBRule);

                oRequest.ParamList = oParams.ToString();

                oResponse = new InvokeResponse();

                oResponse = m_oClient.Invoke(oRequest);

                System.IO.MemoryStream oMs = new System.IO.MemoryStream(System.Text.Encoding.Unicode.GetBytes(oResponse.Result));

                dsBRulesParameters = new DataSet();

                dsBRulesParameters.ReadXml(oMs);

                List<BusinessRulesBusinessRuleConditions> oListBusinessRulesConditions = new List<BusinessRulesBusinessRuleConditions>();

                foreach (DataRow row in dsBRulesParameters.Tables[0].Rows)
                {
                    BusinessRulesBusinessRuleConditions oBrBusinessRuleCondition = new BusinessRulesBusinessRuleConditions();

                    // Four text columns are taken by position: attribute name, condition, operator
                    // and value.
                    oBrBusinessRuleCondition.atrName = row[0].ToString();
                    oBrBusinessRuleCondition.brcondicion = row[1].ToString();
                    oBrBusinessRuleCondition.broperator = row[2].ToString();
                    oBrBusinessRuleCondition.brvalue = row[3].ToString();
                    oListBusinessRulesConditions.Add(oBrBusinessRuleCondition);
                }

                return oListBusinessRulesConditions;
            }
            catch
            {

                throw;
            }


        }

        /// <summary>
        /// Sends five ids and no credentials. The reply is ignored, so only an exception signals
        /// failure.
        /// </summary>
        public void BusinessRulesStateAdd(int pBrId, int pPngId, int pProdId, int pVersionId, int pSstId)
        {
            try
            {
                if (oCurrentServer == null)
                {
                    throw new Exception(); ;
                }

                oRequest = new InvokeRequest();

                oRequest.MethodName = "BPDSynchronization|BusinessRulesStateAdd";

                ParamList oParams = new ParamList();

                oParams.Add("BrId", pBrId);
                oParams.Add("PngId", pPngId);
                oParams.Add("ProdId", pProdId);
                oParams.Add("VersionId", pVersionId);
                oParams.Add("SstId", pSstId);

                oRequest.ParamList = oParams.ToString();

                oResponse = new InvokeResponse();

                oResponse = m_oClient.Invoke(oRequest);
            }

            catch
            {
                if (oCurrentServer == null)
                {
                    throw new FunctionalException(Resources.NoConnection);
                }
                else
                {
                    throw;
                }
            }


        }


        #endregion

        #region rights
        /// <summary>
        /// Sends the stored user id but not the password, along with the item id and the text "0"
        /// as DefaultValue. Returns the server's answer as raw text.
        /// </summary>
        public string BusinessRulesRightGetOne(string pItemId)
        {
            try
            {

                if (oCurrentServer == null)
                {
                    throw new Exception(); ;
                }

                oRequest = new InvokeRequest();

                oRequest.MethodName = "BPDSynchronization|BusinessRulesRightGetOne";

                ParamList oParams = new ParamList();
                oParams.Add("UsrId", oCurrentServer.User);
                oParams.Add("ItemId", pItemId);
                oParams.Add("DefaultValue", "0");

                oRequest.ParamList = oParams.ToString();

                oResponse = new InvokeResponse();

                oResponse = m_oClient.Invoke(oRequest);

                return oResponse.Result;
            }
            catch
            {
                if (oCurrentServer == null)
                {
                    throw new FunctionalException(Resources.NoConnection);
                }
                else
                {
                    throw;
                }
            }


        }
        #endregion

        #region  Protected Methods

        /// <summary>
        /// Keeps only the message of the server-side inner exception. The stack and detail type are
        /// dropped.
        /// </summary>
        private Exception ConvertFaultToException(FaultException<ExceptionDetail> ex)
        {
            if (ex.Detail != null)
            {
                if (ex.Detail.InnerException != null)
                {
                    // Returned when the fault carries an inner exception, so the caller's own
                    // throw raises it.
                    return new Exception(ex.Detail.InnerException.Message);
                }
            }

            // When the detail or its inner exception is missing, this method throws itself with
            // the fault's message, so the caller's throw statement is never reached.
            throw new Exception(ex.Message);
        }
        #endregion
    }
}
