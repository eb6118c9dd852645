namespace BPMNDesignerPackages.Service {
    using System;
    using System.Runtime.InteropServices;
    using Microsoft.VisualStudio;
    using Microsoft.VisualStudio.Shell;
    using Microsoft.VisualStudio.Shell.Interop;
    using BPMNDesignerPackages;
    using System.Web;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using EnvDTE;
    using EnvDTE80;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using Microsoft.VisualStudio.Modeling;
    /// <summary>
    /// Classes used to wrap Visual Studio interface with classic dll Interface
    /// 
    /// </summary>
    [GuidAttribute("D4363B40-C0CB-4A7E-B2D8-E1984A686F8D")]
    [ComVisibleAttribute(true)]
    public interface ISrvDesigner {

        /// <summary>
        /// Show Documentation .
        ///
        /// </summary>
        /// <param name="pStore">Actual Store.</param>
        /// <param name="pGuidShape">Actual shape guid</param>
        /// <param name="szpText">Actual shape text.</param>
        /// <param name="szpType">Actual shape type.</param>
        /// <param name="pId">Actual shape id.</param>
        /// <param name="pszName">Actual shape name.</param>
        /// 
        string[] ShowDocumentatioSection(Microsoft.VisualStudio.Modeling.Store pStore, Guid pGuidShape,
            string szpText, string szpType, int pId, string pszName);

        /// <summary>
        /// Clear Documentation class.
        ///
        /// </summary>
        void ClearDocumentationVariables();

        /// <summary>
        /// Add Activities to profile structure.
        ///
        /// </summary>
        /// <param name="pszActName">Actual Activities Name.</param>
        /// <param name="piActId">Activities Id.</param>
        /// <param name="pszActGuid">Actual shape Id.</param>
        void AddActToPrf(string pszActName, int piActId, string pszActGuid);

        /// <summary>
        /// Add Activities to profile structure .
        ///
        /// </summary>
        /// <param name="pszActGuid">Actual shape Id.</param>
        /// <param name="szActType">Type of Activities.</param>
        void AddActToPrfSetInitalActivities(string pszActGuid, string szActType);
        /// <summary>
        /// Delete Activities to profile structure.
        ///
        /// </summary>
        /// <param name="pszActGuid">Actual shape Id.</param>
        void DeleteActFromPrf(string pszActGuid);
        /// <summary>
        /// Update Activities to profile structure .
        ///
        /// </summary>
        /// <param name="pszActName">Actual Activities Name.</param>
        /// <param name="pszActGuid">Actual shape Id.</param>
        void UpdateActFromPrf(string pszActName, string pszActGuid);

        #region PROFILES

        /// <summary>
        /// Members of this COM-visible interface take their slots in declaration order. Add new
        /// members at the end rather than here, because inserting or reordering shifts the slots
        /// that existing COM callers bind to.
        /// </summary>
        JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.Profiles GetAllProfiles(
            Microsoft.VisualStudio.Modeling.Store oStore);

        bool HasAnyProfile(Microsoft.VisualStudio.Modeling.Store oStore);

        /// <summary>
        /// Returns the same profile type as GetAllProfiles but takes no modeling Store, so it can
        /// be called without one.
        /// </summary>
        JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.Profiles GetAllProfilesNoDSL();

        string GetAllProfilesFormated();

        void FillTreeViewProfiles(JALREVIK.BPMSuite.Common.Entities.DesignerProfiles.Profiles pProfiles);

        void UpdateHasChangeProfileValue(int ivalue);

        void SetNullInboxFilter();

        bool ShowNewProfile(string NombrePool);
        #endregion  PROFILES

        #region ATTRIBUTES

        void FillDataGridAttributes(JALREVIK.BPMSuite.Common.Entities.DesignerAttributes.Attributes pAttributes);

        JALREVIK.BPMSuite.Common.Entities.DesignerAttributes.Attributes GetAllAttributes();

        int GetCantAttributes();

        string GetAllAttributesFormated();

        void UpdateHasChangeAttributeValue(int ivalue);

        #endregion ATTRIBUTES

        #region BUSINESSULE

        string ShowBusinessRules(string pszBruleEvent, string pszBruletype);

        string GetEventType();

        bool GetEventWWF();

        /// <summary>
        /// Matches ShowAndConditions except for the trailing arrow description, which only the Or
        /// case receives.
        /// </summary>
        string[] ShowOrConditions(Microsoft.VisualStudio.Modeling.Store pStore, string szID, string szNAME, string szDESCRIPTION,
                                    string szRELATIONS, string szGuid, string szRULES, string szINOUTProp,
                                    bool bHasConecction, string szArrowDescription);

        /// <summary>
        /// Takes no arrow description, unlike ShowOrConditions, so both methods cannot share one
        /// call site without dropping that argument.
        /// </summary>
        string[] ShowAndConditions(Microsoft.VisualStudio.Modeling.Store pStore, string szID, string szNAME, string szDESCRIPTION,
                                    string szRELATIONS, string szGuid, string szRULES, string szINOUTProp,
                                    bool bHasConecction);

        string[] ShowEndLinkConfig(string szID, string szNAME, string szDESCRIPTION, string szConfig,string szGuid);

        /// <summary>
        /// Unlike the other Show methods in this region, it passes due and instance values as plain
        /// strings, so any parsing of them happens on the implementing side.
        /// </summary>
        string[] ShowActivityConfig(string szID, string szNAME, string szDESCRIPTION, string szGuid,
                                        string szType, string szDue, string szInsDescription, string szInsInit);

        /// <summary>
        /// Trata los aspectos del subprocesso
        /// </summary>
        /// <param name="pszID"></param>
        /// <param name="pszNAME"></param>
        /// <returns></returns>
        string ShowSubProcessConfig(string pszID, string pszNAME);

        string[] ShowScriptTaskConfig(string szID, string szNAME, string szDESCRIPTION, string szGuid,string szXmlDispatchers);

        string[] ShowEventMSG(string szID, string szNAME, string szDESCRIPTION, string szScript, string szEventType);

        string[] ShowEventMAIL(string szID, string szNAME, string szDESCRIPTION, string szScript, string szEventType);

        string ShowBusinessProcessConfig(string szNAME, string szSERVERS);

        string GetServersDeleted();

        #endregion

        #region MULTILANGUAGE

        string SetMultiLanguageDescription(string pszLanguage, string pszDescription);

        string GetMultiLanguageDescription(string pszLanguage, string pszDescription);

        #endregion MULTILANGUAGE

        #region WINDOWS

        /// <summary>
        /// The package is identified by text rather than a Guid value, so a malformed string can
        /// only be caught by the implementation.
        /// </summary>
        void ShowWindow(String pszGuidpackage, Boolean bHide);
        void HideWindow(String pszGuidpackage);
        /// <summary>
        /// Has the same signature as ShowWindow, so a caller can pass its arguments to the wrong
        /// one without a compile error.
        /// </summary>
        void ShowWindowInit(String pszGuidpackage, Boolean bHide);
        #endregion WINDOWS

      
       
    }
}
