/*
 * Turns web-service enums and values into localized display strings, one-letter XML codes, XML
 * enums, chart types and locale IDs, and builds the connection info and property arrays sent to
 * the server when connecting. Most lookups scan arrays kept elsewhere, in order and keeping the
 * first match: Kernel.WebServicesInfoProperties and Kernel.WebServicesFunctionalityProperties, and
 * a project's session properties, settings and user privileges. A missing value comes back as the
 * empty string, and the Allow* and ServerSupports* checks turn those strings into booleans.
 * Kernel.ConfigOptions supplies client-side limits and switches, and Utils.OfficeAppVersion
 * decides which document result format is requested. Every member is static, so each result
 * depends only on the shared state at the moment of the call.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

using System.Xml;
using System.Windows.Forms;
using System.Threading;

using Microsoft.Office.Interop.Excel;

using System.Web.Services;
using System.Web.Services.Protocols;

using MozartAddIn;
using MozartAddIn.EVRELORWebServices;

namespace BelraBex
{
  /// <summary>
  /// Hidden from COM clients. The class holds no instance state, so every member is reached through
  /// the type name.
  /// </summary>
  [ComVisible(false)]
  public class WebServicesHelper
  {
    /// <summary>
    /// The client's own WSDL version, sent as the first entry of both connection property builders
    /// and returned by WebServicesWSDLVersion. It is a fixed client value, separate from the
    /// server-reported number that GetWebServicesWSDLVersion reads and GetOuterErrorCode compares
    /// against.
    /// </summary>
    internal const string WEB_SERVICES_WSDL_VERSION = "16";
    /// <summary>
    /// Fallback working-set size. GetWebServicesWorkingSetSize returns it when the server reports
    /// none or a non-integer value, and it is also the value NumberOfAllowedConcurrentJobs returns
    /// if an exception is thrown before the working set size is read.
    /// </summary>
    private const int WEB_SERVICES_DEFAULT_WORKING_SET_LIMIT = 3;

    /// <summary>
    /// Nothing is set up here, because all the work is done by static members.
    /// </summary>
    internal WebServicesHelper()
    {

    }

    #region Properties

    /// <summary>
    /// Always returns the client constant, so it never changes with the connected server. Use
    /// GetWebServicesWSDLVersion for the server's number.
    /// </summary>
    internal static string WebServicesWSDLVersion
    {
        get { return WebServicesHelper.WEB_SERVICES_WSDL_VERSION; }
    }

    #endregion

    #region Overloaded ToString functions

    /// <summary>
    /// Looks up the localized label for an authentication mode by resource key. A mode with no case
    /// of its own gets the standard label, so a new or unknown enum value still yields readable
    /// text.
    /// </summary>
    public static string ToString(EnumMWSAuthMode authMode)
    {
      switch (authMode)
      {
        case EnumMWSAuthMode.MWSStandard:
          return Utils.GetEVRELOROfficeString("MOZ_AUTHENTICATION_STANDARD");
        case EnumMWSAuthMode.MWSNTCredential:
          return Utils.GetEVRELOROfficeString("MOZ_AUTHENTICATION_NT");
        case EnumMWSAuthMode.MWSLDAP:
          return Utils.GetEVRELOROfficeString("MOZ_AUTHENTICATION_LDAP");
        case EnumMWSAuthMode.MWSAnonymous:
          return Utils.GetEVRELOROfficeString("MOZ_AUTHENTICATION_GUEST");
        case EnumMWSAuthMode.MWSPassThru:
          return Utils.GetEVRELOROfficeString("MOZ_AUTHENTICATION_PASSTHROUGH");
        case EnumMWSAuthMode.MWSWarehousePassthru:
          return Utils.GetEVRELOROfficeString("MOZ_AUTHENTICATION_WAREHOUSE_PASSTHROUGH");
        case EnumMWSAuthMode.MWSIntegrated:
          return Utils.GetEVRELOROfficeString("MOZ_AUTHENTICAION_INTEGRATED");
        case EnumMWSAuthMode.MWSSimpleSecurityPlugIn:
          return Utils.GetEVRELOROfficeString("MOZ_AUTHENTICATION_SIMPLE_SECURITY_PLUGIN");
        // Unlisted modes share the standard label, in line with the fallback used by ToXMLCode and
        // FromXMLCode.
        default:
          return Utils.GetEVRELOROfficeString("MOZ_AUTHENTICATION_STANDARD");
      }
    }

    /// <summary>
    /// Produces the one-letter code stored in XML for an authentication mode. FromXMLCode reverses
    /// it, so both switches must list the same pairs, or a saved mode would load back as a
    /// different one.
    /// </summary>
    internal static string ToXMLCode(EnumMWSAuthMode authMode)
    {
      switch (authMode)
      {
        case EnumMWSAuthMode.MWSStandard: return "s";
        case EnumMWSAuthMode.MWSNTCredential: return "n";
        case EnumMWSAuthMode.MWSLDAP: return "l";
        case EnumMWSAuthMode.MWSAnonymous: return "g";
        case EnumMWSAuthMode.MWSPassThru: return "p";
        case EnumMWSAuthMode.MWSWarehousePassthru: return "w";
        case EnumMWSAuthMode.MWSIntegrated: return "i";
        case EnumMWSAuthMode.MWSSimpleSecurityPlugIn: return "t";
        // Any mode not listed is stored as "s", so it loads back as standard authentication.
        default: return "s";
      }
    }

    /// <summary>
    /// Reads a one-letter code back into a mode. The switch compares exactly and is case-sensitive,
    /// so "S", an empty string and a null string all reach the default. Example: "w" gives
    /// MWSWarehousePassthru, which ToXMLCode turns back into "w".
    /// </summary>
    public static EnumMWSAuthMode FromXMLCode(string authModeCode)
    {
      switch (authModeCode)
      {
        case "s": return EnumMWSAuthMode.MWSStandard;
        case "n": return EnumMWSAuthMode.MWSNTCredential;
        case "l": return EnumMWSAuthMode.MWSLDAP;
        case "g": return EnumMWSAuthMode.MWSAnonymous;
        case "p": return EnumMWSAuthMode.MWSPassThru;
        case "w": return EnumMWSAuthMode.MWSWarehousePassthru;
        case "i": return EnumMWSAuthMode.MWSIntegrated;
        case "t": return EnumMWSAuthMode.MWSSimpleSecurityPlugIn;
        // Unknown codes become standard authentication instead of throwing, so a damaged setting
        // still loads as a standard login.
        default: return EnumMWSAuthMode.MWSStandard;
      }
    }

    /// <summary>
    /// Looks up the localized label for a history-list request status. Statuses with no case of
    /// their own get the same label as MWSStatusUnknown.
    /// </summary>
    internal static string ToString(EnumMWSHistoryRequestStatus historyListStatus)
    {
      switch (historyListStatus)
      {
        case EnumMWSHistoryRequestStatus.MWSStatusUnknown:
          return Utils.GetEVRELOROfficeString("MOZ_HISTORY_STATUS_UNKNOWN");
        case EnumMWSHistoryRequestStatus.MWSStatusMessageID:
          return Utils.GetEVRELOROfficeString("MOZ_HISTORY_STATUS_MESSAGE_ID");
        // Two distinct statuses share one result label, so the label alone cannot tell them apart.
        case EnumMWSHistoryRequestStatus.MWSStatusResult:
        case EnumMWSHistoryRequestStatus.MWSResult:
          return Utils.GetEVRELOROfficeString("MOZ_HISTORY_STATUS_RESULT");
        case EnumMWSHistoryRequestStatus.MWSStatusPrompt:
          return Utils.GetEVRELOROfficeString("MOZ_HISTORY_STATUS_PROMPT");
        case EnumMWSHistoryRequestStatus.MWSStatusError:
          return Utils.GetEVRELOROfficeString("MOZ_HISTORY_STATUS_ERROR");
        case EnumMWSHistoryRequestStatus.MWSStatusRunningJob:
          return Utils.GetEVRELOROfficeString("MOZ_HISTORY_STATUS_JOB_RUNNING");
        case EnumMWSHistoryRequestStatus.MWSStatusInSQLEngine:
          return Utils.GetEVRELOROfficeString("MOZ_HISTORY_STATUS_IN_SQL_ENGINE");
        case EnumMWSHistoryRequestStatus.MWSStatusInQueryEngine:
          return Utils.GetEVRELOROfficeString("MOZ_HISTORY_STATUS_IN_QUERY_ENGINE");
        case EnumMWSHistoryRequestStatus.MWSStatusInAnalysisEngine:
          return Utils.GetEVRELOROfficeString("MOZ_HISTORY_STATUS_IN_ANALYTICAL_ENGINE");
        case EnumMWSHistoryRequestStatus.MWSStatusInResolutionServer:
          return Utils.GetEVRELOROfficeString("MOZ_HISTORY_STATUS_IN_RESOLUTION");
        case EnumMWSHistoryRequestStatus.MWSStatusWaitingForCache:
          return Utils.GetEVRELOROfficeString("MOZ_HISTORY_STATUS_WAITING_FOR_CACHE");
        case EnumMWSHistoryRequestStatus.MWSStatusUpdatingCache:
          return Utils.GetEVRELOROfficeString("MOZ_HISTORY_STATUS_UPDATING_CACHE");
        case EnumMWSHistoryRequestStatus.MWSStatusWaitingForSyncObject:
          return Utils.GetEVRELOROfficeString("MOZ_HISTORY_STATUS_WAITING");
        case EnumMWSHistoryRequestStatus.MWSStatusWaitingOnGovernor:
          return Utils.GetEVRELOROfficeString("MOZ_HISTORY_STATUS_WAITING_ON_GOVERNOR");
        case EnumMWSHistoryRequestStatus.MWSStatusWaitingForProjectLoad:
          return Utils.GetEVRELOROfficeString("MOZ_HISTORY_STATUS_WAITING_FOR_PROJECT");
        case EnumMWSHistoryRequestStatus.MWSStatusWaitingForTasks:
          return Utils.GetEVRELOROfficeString("MOZ_HISTORY_STATUS_WAITING_FOR_CHILDREN");
        case EnumMWSHistoryRequestStatus.MWSStatusPreparingOutput:
          return Utils.GetEVRELOROfficeString("MOZ_HISTORY_STATUS_PREPARING_OUTPUT");
        case EnumMWSHistoryRequestStatus.MWSStatusConstructingReport:
          return Utils.GetEVRELOROfficeString("MOZ_HISTORY_STATUS_CONSTRUCTING_RESULT");
        case EnumMWSHistoryRequestStatus.MWSStatusConstructingDocument:
          return Utils.GetEVRELOROfficeString("MOZ_HISTORY_STATUS_HTML_RESULT");
        case EnumMWSHistoryRequestStatus.MWSStatusConstructingOfflineReport:
          return Utils.GetEVRELOROfficeString("MOZ_HISTORY_STATUS_XML_RESULT");
        case EnumMWSHistoryRequestStatus.MWSStatusRunningOnOtherNode:
          return Utils.GetEVRELOROfficeString("MOZ_HISTORY_STATUS_RUNNING_ON_OTHER_NODE");
        case EnumMWSHistoryRequestStatus.MWSStatusLoadingPromptAnswers:
          return Utils.GetEVRELOROfficeString("MOZ_HISTORY_STATUS_LOADING_PROMPT");
        default:
          return Utils.GetEVRELOROfficeString("MOZ_HISTORY_STATUS_UNKNOWN");
      }
    }

    /// <summary>
    /// Looks up the localized label for an object type. MWSUnknown and any type without a case both
    /// give the unknown label, while MWSBaseObject gets the reserved label.
    /// </summary>
    public static string ToString(EnumMWSObjectType objectType)
    {
      switch (objectType)
      {
        case EnumMWSObjectType.MWSUnknown:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_UNKNOWN");
        case EnumMWSObjectType.MWSBaseObject:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_RESERVED");
        case EnumMWSObjectType.MWSFilter:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_FILTER");
        case EnumMWSObjectType.MWSTemplate:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_TEMPLATE");
        case EnumMWSObjectType.MWSReport:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_REPORT");
        case EnumMWSObjectType.MWSMetric:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_METRIC");
        case EnumMWSObjectType.MWSStyle:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_STYLE");
        case EnumMWSObjectType.MWSAggMetric:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_AGG_METRIC");
        case EnumMWSObjectType.MWSFolder:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_FOLDER");
        case EnumMWSObjectType.MWSPrompt:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_PROMPT");
        case EnumMWSObjectType.MWSFunction:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_FUNCTION");
        case EnumMWSObjectType.MWSAttribute:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_ATTRIBUTE");
        case EnumMWSObjectType.MWSFact:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_FACT");
        case EnumMWSObjectType.MWSHierarchy:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_HIERARCHY");
        case EnumMWSObjectType.MWSTable:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_TABLE");
        case EnumMWSObjectType.MWSDatamartReport:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_DATAMART_REPORT");
        case EnumMWSObjectType.MWSFactGroup:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_FACT_GROUP");
        case EnumMWSObjectType.MWSShortcut:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_SHORTCUT");
        case EnumMWSObjectType.MWSResolution:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_RESOLUTION");
        case EnumMWSObjectType.MWSAttributeForm:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_ATTRIBUTE_FORM");
        case EnumMWSObjectType.MWSSchema:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_SCHEMA");
        case EnumMWSObjectType.MWSFormat:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_FORMAT");
        case EnumMWSObjectType.MWSCatalog:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_CATALOG");
        case EnumMWSObjectType.MWSCatalogDefn:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_CATALOG_DEFINITION");
        case EnumMWSObjectType.MWSColumn:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_COLUMN");
        case EnumMWSObjectType.MWSPropertySet:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_PROPERTY_SET");
        case EnumMWSObjectType.MWSDBRole:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_DB_ROLE");
        case EnumMWSObjectType.MWSDBLogin:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_DB_LOGIN");
        case EnumMWSObjectType.MWSDBConnection:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_DB_CONNECTION");
        case EnumMWSObjectType.MWSProject:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_PROJECT");
        case EnumMWSObjectType.MWSServerDef:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_SERVER_DEFINITION");
        case EnumMWSObjectType.MWSUser:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_USER");
        case EnumMWSObjectType.MWSConfiguration:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_CONFIGURATION");
        case EnumMWSObjectType.MWSRequest:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_REQUEST");
        case EnumMWSObjectType.MWSScript:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_SCRIPT");
        case EnumMWSObjectType.MWSSearch:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_SEARCH");
        case EnumMWSObjectType.MWSSearchFolder:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_SEARCH_FOLDER");
        case EnumMWSObjectType.MWSDatamart:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_DATAMART");
        case EnumMWSObjectType.MWSFunctionPackageDefinition:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_FUNCTION_PACKAGE_DEFINITION");
        case EnumMWSObjectType.MWSRole:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_ROLE");
        case EnumMWSObjectType.MWSSecurityRole:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_SECURITY_ROLE");
        case EnumMWSObjectType.MWSConsolidation:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_CONSOLIDATION");
        case EnumMWSObjectType.MWSConsolidationElement:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_CONSOLIDATION_ELEMENT");
        case EnumMWSObjectType.MWSScheduleEvent:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_SCHEDULE_EVENT");
        case EnumMWSObjectType.MWSScheduleObject:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_SCHEDULE_OBJECT");
        case EnumMWSObjectType.MWSScheduleTrigger:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_SCHEDULE_TRIGGER");
        case EnumMWSObjectType.MWSLink:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_LINK");
        case EnumMWSObjectType.MWSDbTable:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_DB_TABLE");
        case EnumMWSObjectType.MWSTableSource:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_TABLE_SOURCE");
        case EnumMWSObjectType.MWSDocumentDefinition:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_DOCUMENT_DEFINITION");
        case EnumMWSObjectType.MWSDrillMap:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_DRILL_MAP");
        case EnumMWSObjectType.MWSDBMS:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_DBMS");
        case EnumMWSObjectType.MWSCustomGroup:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_CUSTOM_GROUP");
        case EnumMWSObjectType.MWSReservedLastOne:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_RESERVED_LAST_ONE");
        default:
          return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_UNKNOWN");
      }
    }

    /// <summary>
    /// Refines the label by subtype for reports, document definitions and prompts. For every other
    /// type the subtype is ignored and the single-argument overload decides.
    /// </summary>
    public static string ToString(EnumMWSObjectType objectType, EnumMWSObjSubType objectSubType)
    {
      if (objectType == EnumMWSObjectType.MWSReport)
      {
        // The subtype is compared as an integer against literal codes, with the enum member each
        // code stands for noted beside it. If an enum value changed, these literals would not
        // follow. Example: a report whose subtype is 86 gets the grid-and-graph label, and an
        // unmatched report subtype falls back to the plain report label.
        switch ((int)objectSubType)
        {
          case 10:		//EnumMWSObjSubType.MWSSubTypeReportBase
            return Utils.GetEVRELOROfficeString("MOZ_OBJECT_SUBTYPE_REPORT_BASE");
          case 94:		//EnumMWSObjSubType.MWSSubTypeReportCube
            return Utils.GetEVRELOROfficeString("MOZ_OBJECT_SUBTYPE_REPORT_CUBE");
          // Three datamart-related codes share one datamart label.
          case 9:		//EnumMWSObjSubType.MWSSubTypeReportDatamart
          case 41:		//EnumMWSObjSubType.MWSSubTypeReportDatamartCanvas
          case 65:		//EnumMWSObjSubType.MWSSubTypeReportSimpleDatamart
            return Utils.GetEVRELOROfficeString("MOZ_OBJECT_SUBTYPE_REPORT_DATAMART");
          case 7:		//EnumMWSObjSubType.MWSSubTypeReportEngine
            return Utils.GetEVRELOROfficeString("MOZ_OBJECT_SUBTYPE_REPORT_ENGINE");
          case 6:		//EnumMWSObjSubType.MWSSubTypeReportGraph
            return Utils.GetEVRELOROfficeString("MOZ_OBJECT_SUBTYPE_REPORT_GRAPH");
          case 5:		//EnumMWSObjSubType.MWSSubTypeReportGrid
            return Utils.GetEVRELOROfficeString("MOZ_OBJECT_SUBTYPE_REPORT_GRID");
          case 8:		//EnumMWSObjSubType.MWSSubTypeReportText
            return Utils.GetEVRELOROfficeString("MOZ_OBJECT_SUBTYPE_REPORT_TEXT");
          case 86:		//EnumMWSObjSubType.MWSSubTypeReportGridAndGraph
            return Utils.GetEVRELOROfficeString("MOZ_OBJECT_SUBTYPE_REPORT_GRID_GRAPH");
          case 87:		//EnumMWSObjSubType.MWSSubTypeReportNonInteractive
            return Utils.GetEVRELOROfficeString("MOZ_OBJECT_SUBTYPE_REPORT_NON_INTERACTIVE");
          default:
            return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_REPORT");
        }
      }
      else if (objectType == EnumMWSObjectType.MWSDocumentDefinition)
      {
        // Only two document subtypes get their own label. All others use the generic document key,
        // which is a different key from the MWSDocumentDefinition entry in the single-argument
        // overload.
        switch ((int)objectSubType)
        {
          case 81:      //EnumMWSObjSubType.MWSSubTypeDocumentHTMLDocument
            return Utils.GetEVRELOROfficeString("MOZ_OBJECT_SUBTYPE_DOCUMENT_HTML");
          case 85:      //EnumMWSObjSubType.MWSSubTypeDocumentReportWriting
            return Utils.GetEVRELOROfficeString("MOZ_OBJECT_SUBTYPE_DOCUMENT_REPORT_WRITING");
          default:
            return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_DOCUMENT");
        }
      }
      else if (objectType == EnumMWSObjectType.MWSPrompt)
      {
        // Prompt subtype codes map one-to-one to labels. An unmatched code gives the generic
        // prompt label.
        switch ((int)objectSubType)
        {
          case 17: //MWSSubTypePromptPrompt
            return Utils.GetEVRELOROfficeString("MOZ_OBJECT_SUBTYPE_PROMPT_PROMPT");
          case 89:      //MWSSubTypePromptBigDecimalPrompt
            return Utils.GetEVRELOROfficeString("MOZ_OBJECT_SUBTYPE_PROMPT_BIG_DECIMAL");
          case 18: //MWSSubTypePromptBooleanPrompt
            return Utils.GetEVRELOROfficeString("MOZ_OBJECT_SUBTYPE_PROMPT_BOOLEAN");
          case 22: //MWSSubTypePromptDatePrompt
            return Utils.GetEVRELOROfficeString("MOZ_OBJECT_SUBTYPE_PROMPT_DATE");
          case 27: //MWSSubTypePromptDimtyPrompt
            return Utils.GetEVRELOROfficeString("MOZ_OBJECT_SUBTYPE_PROMPT_DIMTY");
          case 21: //MWSSubTypePromptDoublePrompt
            return Utils.GetEVRELOROfficeString("MOZ_OBJECT_SUBTYPE_PROMPT_DOUBLE");
          case 24: //MWSSubTypePromptElementsPrompt
            return Utils.GetEVRELOROfficeString("MOZ_OBJECT_SUBTYPE_PROMPT_ELEMENTS");
          case 25: //MWSSubTypePromptExpressionPrompt
            return Utils.GetEVRELOROfficeString("MOZ_OBJECT_SUBTYPE_PROMPT_EXPRESSION");
          case 26: //MWSSubTypePromptExpressionDraftPrompt
            return Utils.GetEVRELOROfficeString("MOZ_OBJECT_SUBTYPE_PROMPT_EXPRESSION_DRAFT");
          case 19: //MWSSubTypePromptLongPrompt
            return Utils.GetEVRELOROfficeString("MOZ_OBJECT_SUBTYPE_PROMPT_LONG");
          case 23: //MWSSubTypePromptObjectsPrompt
            return Utils.GetEVRELOROfficeString("MOZ_OBJECT_SUBTYPE_PROMPT_OBJECTS");
          case 20: //MWSSubTypePromptStringPrompt
            return Utils.GetEVRELOROfficeString("MOZ_OBJECT_SUBTYPE_PROMPT_STRING");
          default:
            return Utils.GetEVRELOROfficeString("MOZ_OBJECT_TYPE_PROMPT");
        }
      }
      else
      {
        // Every remaining type drops the subtype here.
        return ToString(objectType);
      }
    }

    #endregion

    /// <summary>
    /// Turns an access-rights bit mask into text in three stages. Full control wins if any bit
    /// shared with MWSFullControl is set. Next, exact matches for deny-all, full, modify and view
    /// each give a single label. Otherwise, each recognised right adds its label to a
    /// comma-separated list.
    /// </summary>
    internal static string ToString(EnumMWSAccessRights accessRights)
    {
      // This is a bitwise overlap test, not an equality test, so a mask that only partly overlaps
      // MWSFullControl still reports full control. It runs before the exact checks below.
      if ((accessRights & MozartAddIn.EVRELORWebServices.EnumMWSAccessRights.MWSFullControl) != 0)
      {
        return Utils.GetEVRELOROfficeString("MOZ_ACCESS_FULL_CONTROL");
      }
      else if (accessRights == MozartAddIn.EVRELORWebServices.EnumMWSAccessRights.MWSDenyAll)
      {
        return Utils.GetEVRELOROfficeString("MOZ_ACCESS_DENIED_ALL");
      }
      else if (accessRights == MozartAddIn.EVRELORWebServices.EnumMWSAccessRights.MWSFull)
      {
        return Utils.GetEVRELOROfficeString("MOZ_ACCESS_FULL_CONTROL");
      }
      else if (accessRights == MozartAddIn.EVRELORWebServices.EnumMWSAccessRights.MWSModify)
      {
        return Utils.GetEVRELOROfficeString("MOZ_ACCESS_MODIFY");
      }
      else if (accessRights == MozartAddIn.EVRELORWebServices.EnumMWSAccessRights.MWSView)
      {
        return Utils.GetEVRELOROfficeString("MOZ_ACCESS_VIEW");
      }
      else
      {
        // Labels are gathered in a fixed order: browse, control, delete, use/execute, inheritable,
        // read, write. Each label is followed by the separator. A mask with none of these bits
        // gives an empty string.
        string accessString = String.Empty;
        const string SEPARATOR = ", ";

        if ((accessRights & MozartAddIn.EVRELORWebServices.EnumMWSAccessRights.MWSBrowse) != 0)
        {
          accessString += Utils.GetEVRELOROfficeString("MOZ_ACCESS_BROWSE") + SEPARATOR;
        }
        if ((accessRights & MozartAddIn.EVRELORWebServices.EnumMWSAccessRights.MWSControl) != 0)
        {
          accessString += Utils.GetEVRELOROfficeString("MOZ_ACCESS_CONTROL") + SEPARATOR;
        }
        if ((accessRights & MozartAddIn.EVRELORWebServices.EnumMWSAccessRights.MWSDelete) != 0)
        {
          accessString += Utils.GetEVRELOROfficeString("MOZ_ACCESS_DELETE") + SEPARATOR;
        }
        // Use and execute are shown as one combined label only when every bit of MWSUseExecute is
        // set. Otherwise each is tested on its own, so a mask holding just one of them lists only
        // that one.
        if ((accessRights & MozartAddIn.EVRELORWebServices.EnumMWSAccessRights.MWSUseExecute) == MozartAddIn.EVRELORWebServices.EnumMWSAccessRights.MWSUseExecute)
        {
          accessString += Utils.GetEVRELOROfficeString("MOZ_ACCESS_USE_EXECUTE") + SEPARATOR;
        }
        else
        {
          if ((accessRights & MozartAddIn.EVRELORWebServices.EnumMWSAccessRights.MWSUse) != 0)
          {
            accessString += Utils.GetEVRELOROfficeString("MOZ_ACCESS_USE") + SEPARATOR;
          }
          if ((accessRights & MozartAddIn.EVRELORWebServices.EnumMWSAccessRights.MWSExecute) != 0)
          {
            accessString += Utils.GetEVRELOROfficeString("MOZ_ACCESS_EXECUTE") + SEPARATOR;
          }
        }
        if ((accessRights & MozartAddIn.EVRELORWebServices.EnumMWSAccessRights.MWSInheritable) != 0)
        {
          accessString += Utils.GetEVRELOROfficeString("MOZ_ACCESS_INHERITABLE") + SEPARATOR;
        }
        if ((accessRights & MozartAddIn.EVRELORWebServices.EnumMWSAccessRights.MWSRead) != 0)
        {
          accessString += Utils.GetEVRELOROfficeString("MOZ_ACCESS_READ") + SEPARATOR;
        }
        if ((accessRights & MozartAddIn.EVRELORWebServices.EnumMWSAccessRights.MWSWrite) != 0)
        {
          accessString += Utils.GetEVRELOROfficeString("MOZ_ACCESS_WRITE") + SEPARATOR;
        }

        // Any non-empty result ends with the separator, so the last two characters are cut off.
        // Example: with browse and read set, the text "Browse, Read, " is trimmed to "Browse,
        // Read" (the real labels are localized).
        if (accessString.LastIndexOf(", ") != -1)
          return accessString.Substring(0, accessString.Length - SEPARATOR.Length);
        else
          return accessString;
      }
    }

    /// <summary>
    /// Builds connection info from the project's source and current session, with no license check
    /// and without requesting a new session. The project and its ProjectSource must be non-null, or
    /// reading their properties throws a NullReferenceException.
    /// </summary>
    internal static MWSConnectInfo CreateMWSConnectionObject(Project project)
    {
      return CreateMWSConnectionObject(project.ProjectSource.LoginID, project.ProjectSource.Password, project.ProjectName,
        project.ProjectSource.ServerName, project.SessionID, project.ProjectSource.AuthenticationMode, project.ProjectSource.PortNumber, false, false);
    }

    /// <summary>
    /// Same as the single-argument overload, but the caller chooses whether a license-check
    /// property is added and whether the project's stored session ID is left out of the connection
    /// info.
    /// </summary>
    internal static MWSConnectInfo CreateMWSConnectionObject(Project project, bool licenseComplianceCheck, bool createNewSession)
    {
      return CreateMWSConnectionObject(project.ProjectSource.LoginID, project.ProjectSource.Password, project.ProjectName,
        project.ProjectSource.ServerName, project.SessionID, project.ProjectSource.AuthenticationMode, project.ProjectSource.PortNumber, licenseComplianceCheck, createNewSession);
    }

    /// <summary>
    /// Used for a project source with no project chosen: project name and session are both passed
    /// as empty strings, and neither license check nor new session is requested.
    /// </summary>
    internal static MWSConnectInfo CreateMWSConnectionObject(ConnectedProjectSource projectSource)
    {
      return CreateMWSConnectionObject(projectSource.LoginID, projectSource.Password, String.Empty,
        projectSource.ServerName, String.Empty, projectSource.AuthenticationMode, projectSource.PortNumber, false, false);
    }

    /// <summary>
    /// Shared builder behind all three overloads. It copies the credentials and server details,
    /// clears the password for Windows-credential modes, and always attaches the extended
    /// connection properties.
    /// </summary>
    private static MWSConnectInfo CreateMWSConnectionObject(string loginID, string password, string projectName,
      string serverName, string session, EnumMWSAuthMode authMode, int portNumber, bool licenseComplianceCheck, bool createNewSession)
    {
      MWSConnectInfo connectInfo = new MWSConnectInfo();
      // The login is copied unchanged for every mode. Only the password depends on the mode.
      connectInfo.Login = loginID;

      // Windows User credentials require empty password
      if (authMode == EnumMWSAuthMode.MWSNTCredential || authMode == EnumMWSAuthMode.MWSIntegrated)
      {
        connectInfo.Password = String.Empty;
      }
      else
      {
        connectInfo.Password = password;
      }

      // The project name may be empty when the call comes from the project-source overload.
      connectInfo.ProjectName = projectName;
      // The server name is stored in the ProjectSource field.
      connectInfo.ProjectSource = serverName;

      // Self-hosting configured to use LDAP or Authentication Server:
      // user was unable to log in using self-hosting because we sent an integer value as part of the
      // connect information rather than an enum.  Once we send the enum officeconnect is able to result
      // in the correct login type
      connectInfo.AuthMode = authMode;

      connectInfo.PortNumber = portNumber;
      // When a new session is requested, Session is never assigned here and keeps whatever default
      // MWSConnectInfo starts with, so the earlier session ID is not passed on.
      if (!createNewSession)
      {
        connectInfo.Session = session;
      }
      // Extended properties are always requested here. The array therefore holds four to six
      // entries, depending on the license flag and on Kernel.ConfigOptions.ServerTimeZone.
      connectInfo.ArrayConnectProperty = CreateMWSConnectionProperties2(true, licenseComplianceCheck);

      return connectInfo;
    }

    /// <summary>
    /// Builds the connection property array in a fixed order. Every request gets the client WSDL
    /// version, the display locale and the session locale. Extended requests then add an optional
    /// license check, an optional UTC-time flag, and the client UI locale.
    /// </summary>
    internal static MWSConnectProperty2[] CreateMWSConnectionProperties2(bool extendedProperties, bool licenseComplianceCheck)
    {
      MWSConnectProperty2[] connectProps2 = null;

      // create and set up client wsdl version
      int size = 3;
      // The length is counted before filling because the array is fixed in size. Each condition
      // here must match one in the filling code below, or a slot stays null or the index runs past
      // the end. Example: extended, with a license check and ServerTimeZone off, gives 3 + 1 + 1 +
      // 1 = 6; non-extended always gives 3.
      if (extendedProperties)
      {
        if (licenseComplianceCheck)
        {
          size++;
        }
        // UTC-based time is requested only when the client is not set to use the server's time
        // zone.
        if (!Kernel.ConfigOptions.ServerTimeZone)
        {
          size++;
        }
        // Counts the UI locale entry, which every extended request carries.
        size++;
      }

      connectProps2 = new MWSConnectProperty2[size];

      // index is the next free slot. After the last entry it equals size, provided the count above
      // matches the conditions below.
      int index = 0;
      MWSConnectProperty2 connectProp2 = new MWSConnectProperty2();
      connectProp2.ConnectPropertyFlag = EnumMWSConnectProperty.MWSClientWSDLVersion;
      connectProp2.ConnectPropertyValue = WEB_SERVICES_WSDL_VERSION;
      connectProps2[index++] = connectProp2;

      connectProp2 = new MWSConnectProperty2();
      connectProp2.ConnectPropertyFlag = EnumMWSConnectProperty.MWSDisplayLocaleID;
      // The display locale is the current thread culture's LCID as a decimal string, so it follows
      // whichever thread makes the call.
      connectProp2.ConnectPropertyValue = Thread.CurrentThread.CurrentCulture.LCID.ToString();
      connectProps2[index++] = connectProp2;

      connectProp2 = new MWSConnectProperty2();
      connectProp2.ConnectPropertyFlag = EnumMWSConnectProperty.MWSSessionLocaleID;
      // The session locale comes from Excel's numeric format locale, a different source from the
      // display locale, so the two entries can carry different IDs.
      connectProp2.ConnectPropertyValue = Utils.GetExcelNumericFormatLocaleID().ToString();
      connectProps2[index++] = connectProp2;

      if (extendedProperties)
      {
        if (licenseComplianceCheck)
        {
          connectProp2 = new MWSConnectProperty2();
          connectProp2.ConnectPropertyFlag = EnumMWSConnectProperty.MWSCheckLicense;
          // Options are switched on by adding an entry with the string "1". When the option is not
          // wanted, no entry is added at all.
          connectProp2.ConnectPropertyValue = "1";
          connectProps2[index++] = connectProp2;
        }

        if (!Kernel.ConfigOptions.ServerTimeZone)
        {
          connectProp2 = new MWSConnectProperty2();
          connectProp2.ConnectPropertyFlag = EnumMWSConnectProperty.MWSUseUTCBasedTime;
          connectProp2.ConnectPropertyValue = "1";
          connectProps2[index++] = connectProp2;
        }

        connectProp2 = new MWSConnectProperty2();
        connectProp2.ConnectPropertyFlag = EnumMWSConnectProperty.MWSClientUILocaleID;
        // The configured locale name is converted to a numeric ID by GetMWSClientUILocaleID before
        // it is sent.
        connectProp2.ConnectPropertyValue = GetMWSClientUILocaleID(Kernel.ConfigOptions.Locale).ToString();
        connectProps2[index++] = connectProp2;
      }

      return connectProps2;
    }

    /// <summary>
    /// Mirrors CreateMWSConnectionProperties2 entry for entry, but fills the older
    /// MWSConnectProperty type keyed by EnumMWSConnectProperties. The two compute their size and
    /// order the same way, so a change to one leaves them out of step unless it is repeated in the
    /// other.
    /// </summary>
    internal static MWSConnectProperty[] CreateMWSConnectionProperties(bool extendedProperties, bool licenseComplianceCheck)
    {
      MWSConnectProperty[] connectProps = null;

      // create and set up client wsdl version
      int size = 3;
      // Same counting rule as the other builder: three base entries, one each for the license
      // check and UTC time when they apply, plus one for the UI locale.
      if (extendedProperties)
      {
        if (licenseComplianceCheck)
        {
          size++;
        }
        if (!Kernel.ConfigOptions.ServerTimeZone)
        {
          size++;
        }
        size++;
      }

      connectProps = new MWSConnectProperty[size];

      int index = 0;
      MWSConnectProperty connectProp = new MWSConnectProperty();
      connectProp.ConnectPropertyFlag = EnumMWSConnectProperties.MWSClientWSDLVersion;
      connectProp.ConnectPropertyValue = WEB_SERVICES_WSDL_VERSION;
      connectProps[index++] = connectProp;

      connectProp = new MWSConnectProperty();
      connectProp.ConnectPropertyFlag = EnumMWSConnectProperties.MWSDisplayLocaleID;
      connectProp.ConnectPropertyValue = Thread.CurrentThread.CurrentCulture.LCID.ToString();
      connectProps[index++] = connectProp;

      connectProp = new MWSConnectProperty();
      connectProp.ConnectPropertyFlag = EnumMWSConnectProperties.MWSSessionLocaleID;
      connectProp.ConnectPropertyValue = Utils.GetExcelNumericFormatLocaleID().ToString();
      connectProps[index++] = connectProp;

      if (extendedProperties)
      {
        if (licenseComplianceCheck)
        {
          connectProp = new MWSConnectProperty();
          connectProp.ConnectPropertyFlag = EnumMWSConnectProperties.MWSCheckLicense;
          connectProp.ConnectPropertyValue = "1";
          connectProps[index++] = connectProp;
        }

        if (!Kernel.ConfigOptions.ServerTimeZone)
        {
          connectProp = new MWSConnectProperty();
          connectProp.ConnectPropertyFlag = EnumMWSConnectProperties.MWSUseUTCBasedTime;
          connectProp.ConnectPropertyValue = "1";
          connectProps[index++] = connectProp;
        }

        connectProp = new MWSConnectProperty();
        connectProp.ConnectPropertyFlag = EnumMWSConnectProperties.MWSClientUILocaleID;
        connectProp.ConnectPropertyValue = GetMWSClientUILocaleID(Kernel.ConfigOptions.Locale).ToString();
        connectProps[index++] = connectProp;
      }

      return connectProps;
    }

    #region Conversion Helpers
    /// <summary>
    /// Maps a web-service data type to the XML data type by lowering its integer value by one, with
    /// big decimal handled by its own case. Example: a data type whose integer value is 3 becomes
    /// the XML type whose value is 2. This depends on the two enums lining up apart from that
    /// offset.
    /// </summary>
    internal static EnumXmlDataType ConvertDataType(EnumMWSDataType dataType)
    {
      EnumXmlDataType xmlDataType = EnumXmlDataType.DATA_TYPE_UNKNOWN;

      if (dataType == EnumMWSDataType.MWSDataTypeBigDecimal)
        xmlDataType = EnumXmlDataType.DATA_TYPE_BIG_DECIMAL;
      else
        xmlDataType = (EnumXmlDataType)(((int)dataType) - 1);

      return xmlDataType;
    }

    /// <summary>
    /// Maps a web-service object type to the XML object type. MWSUnknown and any type without a
    /// case keep the starting attribute value.
    /// </summary>
    internal static EnumXmlObjectType ConvertObjectType(EnumMWSObjectType objectType)
    {
      EnumXmlObjectType xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_ATTRIBUTE;

      switch (objectType)
      {
        case EnumMWSObjectType.MWSAggMetric:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_AGG_METRIC;
          break;
        case EnumMWSObjectType.MWSAttribute:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_ATTRIBUTE;
          break;
        case EnumMWSObjectType.MWSAttributeForm:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_ATTRIBUTEFORM;
          break;
        case EnumMWSObjectType.MWSCatalog:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_CATALOG;
          break;
        case EnumMWSObjectType.MWSCatalogDefn:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_CATALOG_DEFINITION;
          break;
        case EnumMWSObjectType.MWSColumn:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_COLUMN;
          break;
        case EnumMWSObjectType.MWSConfiguration:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_CONFIGURATION;
          break;
        case EnumMWSObjectType.MWSConsolidation:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_CONSOLIDATION;
          break;
        case EnumMWSObjectType.MWSConsolidationElement:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_CONSOLIDATION_ELEMENT;
          break;
        // Custom groups are written as the XML filter type.
        case EnumMWSObjectType.MWSCustomGroup:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_FILTER;
          break;
        case EnumMWSObjectType.MWSDatamart:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_DATAMART;
          break;
        // Datamart reports and ordinary reports both become report definitions, so the XML type
        // cannot tell them apart.
        case EnumMWSObjectType.MWSDatamartReport:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_REPORT_DEFINITION;
          break;
        case EnumMWSObjectType.MWSDBConnection:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_DBCONNECTION;
          break;
        case EnumMWSObjectType.MWSDBLogin:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_DBLOGIN;
          break;
        case EnumMWSObjectType.MWSDBMS:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_DBMS;
          break;
        case EnumMWSObjectType.MWSDBRole:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_DBROLE;
          break;
        case EnumMWSObjectType.MWSDbTable:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_DBTABLE;
          break;
        case EnumMWSObjectType.MWSDocumentDefinition:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_DOCUMENT_DEFINITION;
          break;
        case EnumMWSObjectType.MWSDrillMap:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_DRILL_MAP;
          break;
        case EnumMWSObjectType.MWSFact:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_FACT;
          break;
        case EnumMWSObjectType.MWSFactGroup:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_FACT_GROUP;
          break;
        case EnumMWSObjectType.MWSFilter:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_FILTER;
          break;
        case EnumMWSObjectType.MWSFolder:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_FOLDER;
          break;
        case EnumMWSObjectType.MWSFunction:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_FUNCTION;
          break;
        case EnumMWSObjectType.MWSFunctionPackageDefinition:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_FUNCTION_PKG_DEF;
          break;
        // Hierarchies are written as the XML dimension type.
        case EnumMWSObjectType.MWSHierarchy:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_DIMENSION;
          break;
        case EnumMWSObjectType.MWSLink:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_LINK;
          break;
        case EnumMWSObjectType.MWSMDSecurityFilter:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_MDSECURITY_FILTER;
          break;
        case EnumMWSObjectType.MWSMetric:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_METRIC;
          break;
        case EnumMWSObjectType.MWSProject:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_PROJECT;
          break;
        case EnumMWSObjectType.MWSPrompt:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_PROMPT;
          break;
        case EnumMWSObjectType.MWSPropertySet:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_PROPERTY_SET;
          break;
        case EnumMWSObjectType.MWSReport:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_REPORT_DEFINITION;
          break;
        case EnumMWSObjectType.MWSRequest:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_REQUEST;
          break;
        case EnumMWSObjectType.MWSResolution:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_RESOLUTION;
          break;
        case EnumMWSObjectType.MWSRole:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_ROLE;
          break;
        case EnumMWSObjectType.MWSScheduleEvent:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_SCHEDULE_EVENT;
          break;
        case EnumMWSObjectType.MWSScheduleObject:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_SCHEDULE_OBJECT;
          break;
        case EnumMWSObjectType.MWSScheduleTrigger:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_SCHEDULE_TRIGGER;
          break;
        case EnumMWSObjectType.MWSSchema:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_SCHEMA;
          break;
        case EnumMWSObjectType.MWSScript:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_SCRIPT;
          break;
        case EnumMWSObjectType.MWSSearch:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_SEARCH;
          break;
        case EnumMWSObjectType.MWSSearchFolder:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_SEARCHFOLDER;
          break;
        case EnumMWSObjectType.MWSSecurityRole:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_SECURITY_ROLE;
          break;
        case EnumMWSObjectType.MWSServerDef:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_SERVERDEF;
          break;
        case EnumMWSObjectType.MWSShortcut:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_SHORTCUT;
          break;
        // Styles become the XML auto-style type.
        case EnumMWSObjectType.MWSStyle:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_AUTO_STYLE;
          break;
        case EnumMWSObjectType.MWSTable:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_TABLE;
          break;
        case EnumMWSObjectType.MWSTableSource:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_TABLE_SOURCE;
          break;
        case EnumMWSObjectType.MWSTemplate:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_TEMPLATE;
          break;
        case EnumMWSObjectType.MWSUser:
          xmlObjectType = EnumXmlObjectType.OBJECT_TYPE_USER;
          break;
      }
      return xmlObjectType;
    }

    /// <summary>
    /// Returns the subtype's integer value as a decimal string. Six subtypes are replaced by fixed
    /// codes instead, and the two datamart report subtypes share the same code.
    /// </summary>
    internal static string ConvertObjectSubType(EnumMWSObjSubType objectSubType)
    {
      string subTypeString = ((int)objectSubType).ToString();
      switch (objectSubType)
      {
        case EnumMWSObjSubType.MWSSubTypeCustomGroup:
          subTypeString = "257";
          break;
        case EnumMWSObjSubType.MWSSubTypeReportDatamart:
          subTypeString = "772";
          break;
        case EnumMWSObjSubType.MWSSubTypeDatamartReport:
          subTypeString = "772";
          break;
        case EnumMWSObjSubType.MWSSubTypeSubtotalDefinition:
          subTypeString = "1025";
          break;
        case EnumMWSObjSubType.MWSSubTypeTable:
          subTypeString = "3840";
          break;
        case EnumMWSObjSubType.MWSSubTypeTablePartitionWH:
          subTypeString = "3842";
          break;
      }
      return subTypeString;
    }

    /// <summary>
    /// Picks the Office chart type for a server graph type and reports through chart3D whether it
    /// is drawn in 3D. Every branch assigns chart3D, as an out parameter requires. The three X3D
    /// types and surface force true; every other type follows ConfigOptions.OfficeChart3D.
    /// </summary>
    internal static EnumOfficeChartType GetOfficeChartType(EnumMWSGraphType graphType, out bool chart3D)
    {
      switch (graphType)
      {
        case EnumMWSGraphType.MWSGraphTypeArea:
          chart3D = ConfigOptions.OfficeChart3D;
          return EnumOfficeChartType.OFFICE_CHART_AREA;
        case EnumMWSGraphType.MWSGraphTypeAreaX:
          chart3D = ConfigOptions.OfficeChart3D;
          return EnumOfficeChartType.OFFICE_CHART_AREA;
        case EnumMWSGraphType.MWSGraphTypeBar:
          chart3D = ConfigOptions.OfficeChart3D;
          return EnumOfficeChartType.OFFICE_CHART_COLUMN;
        case EnumMWSGraphType.MWSGraphTypeBarX:
          chart3D = ConfigOptions.OfficeChart3D;
          return EnumOfficeChartType.OFFICE_CHART_BAR;
        case EnumMWSGraphType.MWSGraphTypeLine:
          chart3D = ConfigOptions.OfficeChart3D;
          return EnumOfficeChartType.OFFICE_CHART_LINE;
        case EnumMWSGraphType.MWSGraphTypeLineX:
          chart3D = ConfigOptions.OfficeChart3D;
          return EnumOfficeChartType.OFFICE_CHART_LINE;
        case EnumMWSGraphType.MWSGraphTypePie:
          chart3D = ConfigOptions.OfficeChart3D;
          return EnumOfficeChartType.OFFICE_CHART_PIE;
        case EnumMWSGraphType.MWSGraphTypeStockOHLC:
          chart3D = ConfigOptions.OfficeChart3D;
          return EnumOfficeChartType.OFFICE_CHART_COLUMN;
        case EnumMWSGraphType.MWSGraphTypeStockVHLC:
          chart3D = ConfigOptions.OfficeChart3D;
          return EnumOfficeChartType.OFFICE_CHART_COLUMN;
        case EnumMWSGraphType.MWSGraphTypeXYScatter:
          chart3D = ConfigOptions.OfficeChart3D;
          return EnumOfficeChartType.OFFICE_CHART_SCATTER;
        case EnumMWSGraphType.MWSGraphTypeRadar:
          chart3D = ConfigOptions.OfficeChart3D;
          return EnumOfficeChartType.OFFICE_CHART_RADAR;
        case EnumMWSGraphType.MWSGraphTypeBubble:
          chart3D = ConfigOptions.OfficeChart3D;
          return EnumOfficeChartType.OFFICE_CHART_BUBBLE;
        // The 3D server types map onto column or scatter chart kinds, with depth carried only by
        // the chart3D flag. For example, AreaX3D and BarX3D both become column charts.
        case EnumMWSGraphType.MWSGraphTypeAreaX3D:
          chart3D = true;
          return EnumOfficeChartType.OFFICE_CHART_COLUMN;
        case EnumMWSGraphType.MWSGraphTypeBarX3D:
          chart3D = true;
          return EnumOfficeChartType.OFFICE_CHART_COLUMN;
        case EnumMWSGraphType.MWSGraphTypeLineX3D:
          chart3D = true;
          return EnumOfficeChartType.OFFICE_CHART_SCATTER;
        case EnumMWSGraphType.MWSGraphTypeSurface:
          chart3D = true;
          return EnumOfficeChartType.OFFICE_CHART_SURFACE;
        // Unlisted graph types fall back to the configured default Office chart type.
        default:
          chart3D = ConfigOptions.OfficeChart3D;
          return Kernel.ConfigOptions.OfficeChartType;
      }
    }

    /// <summary>
    /// Maps a server graph type straight to an Excel chart type, starting from clustered column.
    /// Unlike GetOfficeChartType, any 3D look is part of the Excel type itself: pie always becomes
    /// a 3D pie, and AreaX3D a cylinder column.
    /// </summary>
    internal static XlChartType GetExcelChartType(EnumMWSGraphType graphType)
    {
      XlChartType chartType = XlChartType.xlColumnClustered;
      switch (graphType)
      {
        case EnumMWSGraphType.MWSGraphTypeArea:
          chartType = XlChartType.xlArea;
          break;
        case EnumMWSGraphType.MWSGraphTypeAreaX:
          chartType = XlChartType.xlArea;
          break;
        case EnumMWSGraphType.MWSGraphTypeBar:
          chartType = XlChartType.xlColumnClustered;
          break;
        case EnumMWSGraphType.MWSGraphTypeBarX:
          chartType = XlChartType.xlBarClustered;
          break;
        case EnumMWSGraphType.MWSGraphTypeLine:
          chartType = XlChartType.xlLineMarkers;
          break;
        case EnumMWSGraphType.MWSGraphTypeLineX:
          chartType = XlChartType.xlLineMarkers;
          break;
        case EnumMWSGraphType.MWSGraphTypePie:
          chartType = XlChartType.xl3DPie;
          break;
        case EnumMWSGraphType.MWSGraphTypeStockOHLC:
          chartType = XlChartType.xlStockOHLC;
          break;
        case EnumMWSGraphType.MWSGraphTypeStockVHLC:
          chartType = XlChartType.xlColumnClustered;
          break;
        case EnumMWSGraphType.MWSGraphTypeXYScatter:
          chartType = XlChartType.xlXYScatterLines;
          break;
        case EnumMWSGraphType.MWSGraphTypeRadar:
          chartType = XlChartType.xlRadarMarkers;
          break;
        case EnumMWSGraphType.MWSGraphTypeBubble:
          chartType = XlChartType.xlBubble;
          break;
        case EnumMWSGraphType.MWSGraphTypeAreaX3D:
          chartType = XlChartType.xlCylinderCol;
          break;
        case EnumMWSGraphType.MWSGraphTypeBarX3D:
          chartType = XlChartType.xlCylinderCol;
          break;
        case EnumMWSGraphType.MWSGraphTypeLineX3D:
          chartType = XlChartType.xlXYScatterLines;
          break;
        case EnumMWSGraphType.MWSGraphTypeSurface:
          chartType = XlChartType.xlSurface;
          break;
        default:
          // A throwaway chart object turns the configured Office chart type into an Excel chart
          // type. Only its ChartType is read afterwards.
          BelraBex.DataHelpers.EVRELORChart tempChart = new BelraBex.DataHelpers.EVRELORChart();  // just used for code reuse
          tempChart.SetDefaultExcelChartType(Kernel.ConfigOptions.OfficeChartType);
          chartType = tempChart.ChartType;
          break;
      }
      return chartType;
    }

    #endregion

    #region Web Services Helper

    /// <summary>
    /// Pulls the server's error details out of a SOAP fault. All fields start at zero or empty and
    /// the SOAP message is copied first, so anything parsed before a failure is kept and everything
    /// else keeps its default.
    /// </summary>
    internal static MWSErrorInfo GetErrorInfo(SoapException exSOAP)
    {
        XmlNodeList elemList;
        MWSErrorInfo errorInfo;

        errorInfo = new MWSErrorInfo();
        errorInfo.InnerCode = 0;
        errorInfo.InnerError = string.Empty;
        errorInfo.OuterCode = 0;
        errorInfo.OuterError = string.Empty;
        errorInfo.StackTrace = string.Empty;
        errorInfo.SOAPMessage = exSOAP.Message;

        try
        {
            // An invalid SOAP message can carry "The string '&' is not a valid
            // AnyURI value."  Other invalid characters construct
            // this error message as well.  Currently we are going to swallow the error
            // as redefining the web services object wasn't suggested by R and D.
            elemList = exSOAP.Detail.ChildNodes;

            // Each child of the fault detail is matched by name, with or without the mws prefix.
            // Codes are parsed as integers from the mws:Code attribute, and texts are read from
            // mws:String. If an element appears twice, the later one wins.
            for (int i = 0; i < elemList.Count; i++)
            {
                if (elemList.Item(i).Name == "InternalErrorCode" || elemList.Item(i).Name == "mws:InternalErrorCode")
                {
                    errorInfo.InnerCode = Int32.Parse(elemList.Item(i).Attributes["mws:Code"].Value);
                }
                if (elemList.Item(i).Name == "InternalErrorString" || elemList.Item(i).Name == "mws:InternalErrorString")
                {
                    errorInfo.InnerError = elemList.Item(i).Attributes["mws:String"].Value;
                }
                if (elemList.Item(i).Name == "MWSErrorCode" || elemList.Item(i).Name == "mws:MWSErrorCode")
                {
                    errorInfo.OuterCode = Int32.Parse(elemList.Item(i).Attributes["mws:Code"].Value);
                }
                if (elemList.Item(i).Name == "MWSErrorString" || elemList.Item(i).Name == "mws:MWSErrorString")
                {
                    errorInfo.OuterError = elemList.Item(i).Attributes["mws:String"].Value;
                }
                if (elemList.Item(i).Name == "StackTrace" || elemList.Item(i).Name == "mws:StackTrace")
                {
                    errorInfo.StackTrace = elemList.Item(i).Attributes["mws:String"].Value;
                }
            }
        }
        catch (Exception e)
        {
            // A null Detail, a missing attribute or a non-numeric code throws out of the loop. The
            // message is logged and any remaining children are not read.
            Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.WebServicesHelper.GetErrorInfo", e.Message);
        }
        return errorInfo;
    }

    /// <summary>
    /// Returns the server's more-data flag. Any exception, including one from a null executeInfo,
    /// is read as no more data.
    /// </summary>
    internal static bool HasMoreData(MWSExecuteInfo executeInfo)
    {
        try
        {
            return executeInfo.HasMoreData;
        }
        catch
        {
            return false;
        }
    }

    internal static int GetDefaultPortNumber()
    {
      return 0;   // use macro to get correct port number from URL
    }

    /// <summary>
    /// Turns a relative error number into an absolute code, choosing the base by whether the
    /// server's WSDL version is 4.0 or above. Example: relative 5 against a server at version 16
    /// gives 5 + -2147201024 = -2147201019. If the version cannot be read it counts as 0, so the
    /// other base is used.
    /// </summary>
    internal static int GetOuterErrorCode(int relativeErrorCode)
    {
      if (GetWebServicesWSDLVersion() >= 4.0)
        return relativeErrorCode + -2147201024;
      else
        return relativeErrorCode + -2147220224;
    }

    /// <summary>
    /// Searches the server info properties held on Kernel and returns the value of the first entry
    /// with the given flag. A missing array and any exception are both logged as errors. In those
    /// cases, and when nothing matches, the method returns the empty string, which callers here
    /// treat as not reported.
    /// </summary>
    internal static string GetWebServicesInfoPropertyValue(EnumMWSInfoProperty propertyFlag)
    {
      try
      {
        // Read once into a local, so the null check and the loop see the same array.
        MWSInfoProperty[] infoProps = Kernel.WebServicesInfoProperties;
        if (infoProps != null)
        {
          // The first entry with a matching flag wins, so later duplicates are never read.
          for (int i = 0; i < infoProps.GetLength(0); i++)
          {
            if (infoProps[i].InfoPropertyFlag == propertyFlag)
            {
              return infoProps[i].InfoPropertyValue;
            }
          }
        }
        else
        {
          Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.WebServicesHelper.GetWebServicesInfoPropertyValue", "Could not get Web Services info property '" + propertyFlag.ToString() + "': Kernel.WebServicesInfoProperties is null");
        }
      }
      catch (Exception e)
      {
        Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.WebServicesHelper.GetWebServicesInfoPropertyValue", "Could not get Web Services info property '" + propertyFlag.ToString() + "': " + e.Message);
      }
    
      return String.Empty;
    }

    /// <summary>
    /// Same search over the functionality properties on Kernel. The boolean helpers below treat the
    /// empty string it returns on any miss as off.
    /// </summary>
    internal static string GetWebServicesFunctionalityPropertyValue(EnumMWSFunctionalityProperty propertyFlag)
    {
      try
      {
        MWSFunctionalityProperty[] functionalityProps = Kernel.WebServicesFunctionalityProperties;
        if (functionalityProps != null)
        {
          for (int i = 0; i < functionalityProps.GetLength(0); i++)
          {
            if (functionalityProps[i].FunctionPropertyFlag == propertyFlag)
            {
              return functionalityProps[i].FunctionPropertyValue;
            }
          }
        }
        else
        {
          Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.WebServicesHelper.GetWebServicesFunctioinalityPropertyValue", "Could not get Web Services functionality property '" + propertyFlag.ToString() + "': Kernel.WebServicesFunctionalityProperties is null");
        }
      }
      catch (Exception e)
      {
        Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.WebServicesHelper.GetWebServicesFunctionalityPropertyValue", "Could not get Web Services functionality property '" + propertyFlag.ToString() + "': " + e.Message);
      }
    
      return String.Empty;
    }

    /// <summary>
    /// Looks up a session property on the project's source. A null project, null source or null
    /// property array returns the empty string without logging, while an exception is logged at
    /// information level rather than error.
    /// </summary>
    internal static string GetWebServicesProjectSessionPropertyValue(Project project, EnumMWSProjectSessionProperty property)
    {
      try
      {
        if (project != null && project.ProjectSource != null)
        {
          MWSProjectSessionProperty[] sessionProps = project.ProjectSource.SessionProperties;
          if(sessionProps != null)
          {
            for (int i = 0; i < sessionProps.GetLength(0); i++)
            {
              if (sessionProps[i].SessionPropertyFlag == property)
              {
                return sessionProps[i].SessionPropertyValue;
              }
            }
          }
        }
      }
      catch(Exception e)
      {
        Logger.WriteLogEntry("Miscellaneous", "Information", "BelraBex.WebServicesHelper.GetWebServicesProjectSessionPropertyValue", "Could not get project session property '" + property.ToString() + "': " + e.Message);
      }
    
      return String.Empty;
    }

    /// <summary>
    /// Looks up a project setting the same way. A null project or null settings array gives the
    /// empty string without logging.
    /// </summary>
    internal static string GetWebServicesProjectSettingValue(Project project, EnumMWSProjectSetting setting)
    {
      try
      {
        if (project != null)
        {
          MWSProjectSetting[] projectSettings = project.ProjectSettings;
          if(projectSettings != null)
          {
            for (int i = 0; i < projectSettings.GetLength(0); i++)
            {
              if (projectSettings[i].SettingFlag == setting)
              {
                return projectSettings[i].SettingValue;
              }
            }
          }
        }
      }
      catch(Exception e)
      {
        Logger.WriteLogEntry("Miscellaneous", "Information", "BelraBex.WebServicesHelper.GetWebServicesProjectSettingValue", "Could not get project setting '" + setting.ToString() + "': " + e.Message);
      }
    
      return String.Empty;
    }

    /// <summary>
    /// Searches an array supplied by the caller instead of one read from a project. A null array
    /// throws inside the try, is logged, and gives the empty string.
    /// </summary>
    internal static string GetSessionPropertyValue(MWSProjectSessionProperty[] props, EnumMWSProjectSessionProperty property)
    {
      try
      {
        for (int i = 0; i < props.GetLength(0); i++)
        {
          if (props[i].SessionPropertyFlag == property)
          {
            return props[i].SessionPropertyValue;
          }
        }
      }
      catch(Exception e)
      {
        Logger.WriteLogEntry("Miscellaneous", "Information", "BelraBex.WebServicesHelper.GetSessionPropertyValue", "Could not get session property '" + property.ToString() + "': " + e.Message);
      }
    
      return String.Empty;
    }

    internal static double GetWebServicesWSDLVersion()
    {	
      try
      {
        string wsdlVersion = WebServicesHelper.GetWebServicesInfoPropertyValue(EnumMWSInfoProperty.MWSWSDLVersion);
        // The empty check comes before parsing, so a version the server did not report gives 0
        // without an exception.
        if (wsdlVersion.Length > 0)
          return Convert.ToDouble(wsdlVersion);
      }
      catch
      {
      }

      return 0;
    }

    /// <summary>
    /// Returns the server's dashboard version text, or the empty string when the server did not
    /// report one.
    /// </summary>
    internal static string GetDashboardVersion()
    {
        return WebServicesHelper.GetWebServicesInfoPropertyValue(EnumMWSInfoProperty.MWSDashboardVersion);
    }
 
    /// <summary>
    /// A functionality flag counts as on only when its value is exactly "1". Empty, "0" or any
    /// other text reads as off.
    /// </summary>
    internal static bool AllowPromptOnMDXSource()
    {	
      string flag = string.Empty;

      flag = GetWebServicesFunctionalityPropertyValue(EnumMWSFunctionalityProperty.MWSPromptOnMDXSource);
      if(flag.Length > 0)
        return ((flag == "1") ? true : false);

      return false;
    }

    /// <summary>
    /// Also consulted by GetResultFlagForRSDocumentHT and RSDocumentDataRepresentation before OOXML
    /// results are chosen.
    /// </summary>
    internal static bool AllowReturnOOXML()
    {	
      string flag = string.Empty;

      flag = GetWebServicesFunctionalityPropertyValue(EnumMWSFunctionalityProperty.MWSReturnOOXML);
      if (flag.Length > 0)
        return ((flag == "1") ? true : false);

      return false;
    }

    /// <summary>
    /// Same "1"-only rule, applied to the session validation flag.
    /// </summary>
    internal static bool AllowSessionCheck()
    {	
      string flag = string.Empty;

      flag = GetWebServicesFunctionalityPropertyValue(EnumMWSFunctionalityProperty.MWSSessionValidation);
      if(flag.Length > 0)
        return ((flag == "1") ? true : false);

      return false;
    }

    /// <summary>
    /// Reads the MWSAuthModeNone functionality flag with the same "1"-only rule.
    /// </summary>
    internal static bool AllowGetLoadedProjects()
    {	
      string flag = string.Empty;

      flag = GetWebServicesFunctionalityPropertyValue(EnumMWSFunctionalityProperty.MWSAuthModeNone);
      if(flag.Length > 0)
        return ((flag == "1") ? true : false);

      return false;
    }

    /// <summary>
    /// Returns the report-state working set from the project's session properties. When it is
    /// missing or not an integer, the default of 3 is returned instead.
    /// </summary>
    internal static int GetWebServicesWorkingSetSize(Project project)
    {
      try
      {
        string workingSetSize = string.Empty;
        workingSetSize = GetWebServicesProjectSessionPropertyValue(project, EnumMWSProjectSessionProperty.MWSReportStateWorkingSet);
        if(workingSetSize.Length > 0)
          return Convert.ToInt32(workingSetSize);
      }
      catch
      {
      }

      return WEB_SERVICES_DEFAULT_WORKING_SET_LIMIT;
    }

    /// <summary>
    /// Placeholder text keeps the version display non-empty when the server reports no release
    /// version.
    /// </summary>
    internal static string GetWebServicesReleaseVersion()
    {
      string releaseVersion = GetWebServicesInfoPropertyValue(EnumMWSInfoProperty.MWSReleaseVersion);
      if(releaseVersion.Length > 0)
        return releaseVersion;

      return "?.?.?";
    }

    /// <summary>
    /// Same placeholder approach for a missing build version.
    /// </summary>
    internal static string GetWebServicesBuildVersion()
    {
      string buildVersion = GetWebServicesInfoPropertyValue(EnumMWSInfoProperty.MWSBuildVersion);
      if(buildVersion.Length > 0)
        return buildVersion;

      return "?.?.???.???";
    }

    internal static string GetOfficeInstallVersion()
    {
      string officeInstallVersion = GetWebServicesInfoPropertyValue(EnumMWSInfoProperty.MWSOfficeInstallVersion);
      if(officeInstallVersion.Length > 0)
        return officeInstallVersion;

      return "0.0.0.0";
    }
	
    /// <summary>
    /// Returns the administrator header session property, or the empty string when it is absent.
    /// </summary>
    internal static string GetAdminHeader(Project project)
    {
      string header = string.Empty;

      header = GetWebServicesProjectSessionPropertyValue(project, EnumMWSProjectSessionProperty.MWSAdminHeader);
      if(header != null && header.Length > 0)
        return header;

      return string.Empty;
    }

    /// <summary>
    /// Same lookup for the administrator footer.
    /// </summary>
    internal static string GetAdminFooter(Project project)
    {
      string footer = string.Empty;

      footer = GetWebServicesProjectSessionPropertyValue(project, EnumMWSProjectSessionProperty.MWSAdminFooter);
      if(footer != null && footer.Length > 0)
        return footer;

      return string.Empty;
    }

    /// <summary>
    /// True only when the CSV format flags property is exactly "1". Any other value, including
    /// other flag combinations, reads as false.
    /// </summary>
    internal static bool AllowFlattenedCSV(Project project)
    {	
      string flag = string.Empty;

      flag = GetWebServicesProjectSessionPropertyValue(project, EnumMWSProjectSessionProperty.MWSCSVFormatFlags);
      if(flag.Length > 0)
        return ((flag == "1") ? true : false);

      return false;
    }

    /// <summary>
    /// Returns the dashboard privileges session property as raw XML text, or the empty string.
    /// </summary>
    internal static string GetUserPrivilegesXML(Project project)
    {
      string userPrivilegesXML = string.Empty;

      userPrivilegesXML = GetWebServicesProjectSessionPropertyValue(project, EnumMWSProjectSessionProperty.MWSDashboardPrivileges);
      if(userPrivilegesXML != null && userPrivilegesXML.Length > 0)
        return userPrivilegesXML;

      return string.Empty;
    }

    /// <summary>
    /// Scans the project's privilege array for the given flag. The loop stops only once a non-empty
    /// value is found, so a matching entry with an empty value does not end the search and a later
    /// duplicate can still supply a value. A null project or null privilege array gives the empty
    /// string.
    /// </summary>
    internal static string GetUserPrivilege(Project project, EnumMWSUserPrivilege userPrivilege)
    {
      string value = string.Empty;

      if (project != null && project.UserPrivileges != null)
      {
        for (int i = 0; i < project.UserPrivileges.Length && value.Length == 0; i++)
        {
          if (project.UserPrivileges[i].PrivFlag == userPrivilege)
          {
            value = project.UserPrivileges[i].PrivValue;
          }
        }
      }
      return value;
    }

    /// <summary>
    /// Returns the full user name session property, or the empty string.
    /// </summary>
    internal static string GetUserLoginName(Project project)
    {
      string userLoginName = string.Empty;

      userLoginName = GetWebServicesProjectSessionPropertyValue(project, EnumMWSProjectSessionProperty.MWSFullUserName);
      if(userLoginName != null && userLoginName.Length > 0)
        return userLoginName;

      return string.Empty;
    }

    /// <summary>
    /// Any value other than "0" counts as supported. That includes the empty string returned when
    /// the property is absent, so a server that never reports it reads as supporting OOXML.
    /// </summary>
    internal static bool ServerSupportsOOXML(Project project)
    {
      string oOOXMLflag = string.Empty;

      oOOXMLflag = GetWebServicesProjectSessionPropertyValue(project, EnumMWSProjectSessionProperty.MWSReturnOOXML);
      if (oOOXMLflag != null && oOOXMLflag != "0")
        return true;

      return false;
    }

    /// <summary>
    /// Same rule as ServerSupportsOOXML: an absent property reads as supported.
    /// </summary>
    internal static bool ServerSupportsFlashCombinedBinaryXML(Project project)
    {
      string CombinedBinaryXML = string.Empty;

      CombinedBinaryXML = GetWebServicesProjectSessionPropertyValue(project, EnumMWSProjectSessionProperty.MWSCombinedBinaryXML);
      if (CombinedBinaryXML != null && CombinedBinaryXML != "0")
        return true;

      return false;
    }

    /// <summary>
    /// Reads the per-connection job limit from the project settings. Convert.ToInt32 is not inside
    /// a try here, so a non-numeric value throws to the caller; NumberOfAllowedConcurrentJobs
    /// catches it.
    /// </summary>
    internal static int MaximumJobsPerUserConnection(Project project)
    {
      string maxJobsPerUserConnection = string.Empty;

      maxJobsPerUserConnection = GetWebServicesProjectSettingValue(project, EnumMWSProjectSetting.MWSMaxJobsPerUserConnection);
      if(maxJobsPerUserConnection.Length > 0)
        return Convert.ToInt32(maxJobsPerUserConnection);

      return 0; //0 is the "unlimited" flag from Web Services, so return it to be safe
    }

    /// <summary>
    /// Same parse-or-zero pattern for the per-project job limit.
    /// </summary>
    internal static int MaximumJobsPerProject(Project project)
    {
      string maxJobsPerProject = string.Empty;

      maxJobsPerProject = GetWebServicesProjectSettingValue(project, EnumMWSProjectSetting.MWSMaxJobsPerProject);
      if(maxJobsPerProject.Length > 0)
        return Convert.ToInt32(maxJobsPerProject);

      return 0; //0 is the "unlimited" flag from Web Services, so return it to be safe
    }

    /// <summary>
    /// Same parse-or-zero pattern for the per-account job limit.
    /// </summary>
    internal static int MaximumJobsPerUserAcct(Project project)
    {
      string maxJobsPerUserAcct = string.Empty;

      maxJobsPerUserAcct = GetWebServicesProjectSettingValue(project, EnumMWSProjectSetting.MWSMaxJobsPerUserAccount);
      if(maxJobsPerUserAcct.Length > 0)
        return Convert.ToInt32(maxJobsPerUserAcct);

      return 0; //0 is the "unlimited" flag from Web Services, so return it to be safe
    }

    /// <summary>
    /// Same parse-or-zero pattern for the per-user limit on jobs running at once.
    /// </summary>
    internal static int MaximumExecutingJobsPerUser(Project project)
    {
      string maxExecutingJobsPerUser = string.Empty;

      maxExecutingJobsPerUser = GetWebServicesProjectSettingValue(project, EnumMWSProjectSetting.MWSMaxExecutingJobsPerUser);
      if(maxExecutingJobsPerUser.Length > 0)
        return Convert.ToInt32(maxExecutingJobsPerUser);

      return 0; //0 is the "unlimited" flag from Web Services, so return it to be safe
    }

    /// <summary>
    /// Works out how many report jobs may run at once for a project. It starts from the working set
    /// size and lowers it to each server limit that is above zero. It then halves the result when
    /// the auto history list is on, and finally caps it at the client's maximum concurrent reports
    /// when that is above zero.
    /// </summary>
    internal static int NumberOfAllowedConcurrentJobs(Project project)
    {
      // set default to the working set size
      int numAllowed = WEB_SERVICES_DEFAULT_WORKING_SET_LIMIT;

      try
      {
        //get the web services/DSS settings
        int wsWSSize = GetWebServicesWorkingSetSize(project);
        int wsMaxJobsPerUserConnection = MaximumJobsPerUserConnection(project);
        int wsMaxJobsPerProject = MaximumJobsPerProject(project);
        int wsMaxJobsPerUserAcct = MaximumJobsPerUserAcct(project);
        int wsMaxExecutingJobsPerUser = MaximumExecutingJobsPerUser(project);

        // Example: working set 6, per-connection limit 4, project limit 0 (skipped) and account
        // limit 10 give 4. With the auto history list on, that halves to 2, and a client maximum
        // of 1 then makes it 1. Halving uses integer division, so 5 becomes 2, and a value of 1 is
        // never halved, so halving alone cannot reach 0.
        numAllowed = wsWSSize;

        //check that numAllowed is under the max jobs allowed
        if (wsMaxJobsPerUserConnection > 0 && numAllowed > wsMaxJobsPerUserConnection)
          numAllowed = wsMaxJobsPerUserConnection;
        if (wsMaxJobsPerProject > 0 && numAllowed > wsMaxJobsPerProject)
          numAllowed = wsMaxJobsPerProject;
        if (wsMaxJobsPerUserAcct > 0 && numAllowed > wsMaxJobsPerUserAcct)
          numAllowed = wsMaxJobsPerUserAcct;
        if (wsMaxExecutingJobsPerUser > 0 && numAllowed > wsMaxExecutingJobsPerUser)
          numAllowed = wsMaxExecutingJobsPerUser;

        //if in background mode, set the limit to half the numAllowed
        //this ensures we do not have to use the broadcastService needlessly
        //when the autoHistoryList is turned on
        if (numAllowed > 1 && Kernel.ConfigOptions.AutoHistoryList)
          numAllowed /= 2;

        //if ReportsToLoadNumber is greater than zero and less than the (working set - 1), 
        //this means we want to further limit the number of reports refreshed in parallel 
        //by what is indicated as ReportsToLoadNumber in the UI or the XML document
        if (Kernel.ConfigOptions.MaximumConcurrentReports > 0 && numAllowed > Kernel.ConfigOptions.MaximumConcurrentReports)
          numAllowed = Kernel.ConfigOptions.MaximumConcurrentReports;
      }
      catch (Exception e)
      {
        // If a lookup throws partway through, the value reached so far is returned. That may be
        // the default or a partly reduced figure.
        Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.WebServicesHelper.NumberOfAllowedConcurrentJobs", e.Message);
      }

      return numAllowed;
    }

    /// <summary>
    /// Needs a configured web URL and three privileges all set to "1": create new report, design
    /// mode and web user.
    /// </summary>
    internal static bool AllowReportCreation(Project project)
    {
      if (Kernel.ConfigOptions.WebURL.Length > 0)
      {
        string createNewReport = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeWebCreateNewReport);
        string useDesignMode = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeWebUseDesignMode);
        string webUser = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeWebUser);
        if (createNewReport == "1" && useDesignMode == "1" && webUser == "1")
        {
          return true;
        }
        else
        {
          return false;
        }
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Runs exactly the same checks as AllowReportCreation, so the two always give the same answer.
    /// </summary>
    internal static bool AllowReportCreationUsingTemplate(Project project)
    {
      if (Kernel.ConfigOptions.WebURL.Length > 0)
      {
        string createNewReport = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeWebCreateNewReport);
        string useDesignMode = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeWebUseDesignMode);
        string webUser = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeWebUser);
        if (createNewReport == "1" && useDesignMode == "1" && webUser == "1")
        {
          return true;
        }
        else
        {
          return false;
        }
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Needs a web URL plus the document design, web user and execute-document privileges, all set
    /// to "1".
    /// </summary>
    internal static  bool AllowDocumentCreation(Project project)
    {
      if (Kernel.ConfigOptions.WebURL.Length > 0)
      {
        string lbDocBuilderAdmin = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeWebDocumentDesign);
        string lbWebUser = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeWebUser);
        string rwPrivExecuteRWDocInWeb = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeWebExecuteRWDocument);
        if (lbDocBuilderAdmin == "1" && lbWebUser == "1" && rwPrivExecuteRWDocInWeb == "1")
        {
          return true;
        }
        else
        {
          return false;
        }
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Needs a web URL plus the custom group editor and web user privileges.
    /// </summary>
    internal static bool AllowCustomGroupCreation(Project project)
    {
      if (Kernel.ConfigOptions.WebURL.Length > 0)
      {
        string createNewCustomGroup = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeWebUseCustomGroupEditor);
        string webUser = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeWebUser);
        if (createNewCustomGroup == "1" && webUser == "1")
        {
          return true;
        }
        else
        {
          return false;
        }
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Needs a web URL plus the filter editor, save-templates-and-filters and web user privileges.
    /// </summary>
    internal static bool AllowFilterCreation(Project project)
    {	
      if(Kernel.ConfigOptions.WebURL.Length > 0)
      {
        string createNewQualification = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeWebUseQueryFilterEditor);
        string saveTemplatesAndFiters = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeWebSaveTemplatesAndFilters);
        string webUser = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeWebUser);

        if(createNewQualification == "1" && saveTemplatesAndFiters == "1" && webUser == "1")
          return true;
        else
          return false;
      }
      else
        return false;
    }

    /// <summary>
    /// Needs a web URL plus the prompt editor and web user privileges.
    /// </summary>
    internal static bool AllowPromptCreation(Project project)
    {	
      if(Kernel.ConfigOptions.WebURL.Length > 0)
      {
        string createNewPrompt = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeWebUsePromptEditor);
        string webUser = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeWebUser);

        if(createNewPrompt == "1" && webUser == "1")
          return true;
        else
          return false;
      }
      else
        return false;
    }

    /// <summary>
    /// Gated on EnableESS rather than the web URL. When it is enabled, the create folder, create
    /// application object and manage objects privileges must all be "1".
    /// </summary>
    internal static bool AllowFolderCreation(Project project)
    {	
      if (Kernel.ConfigOptions.EnableESS.Equals(false)) 
      {
          return false;
      }
      string rwPrivCreateNewFolder = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeCreateNewFolder);
      string createAppObj = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeCreateAppObj);
      string webManageObjects = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeWebManageObjects);

      if(rwPrivCreateNewFolder == "1" && createAppObj == "1" && webManageObjects == "1")
        return true;
      else
        return false;
    }

    /// <summary>
    /// Same gate and privileges as AllowFolderCreation, except that create shortcut takes the place
    /// of create folder.
    /// </summary>
    internal static bool AllowShortcutCreation(Project project)
    {	
        if (Kernel.ConfigOptions.EnableESS.Equals(false))
        {
            return false;
        }
        string rwPrivCreateShortcut = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeCreateShortcut);
      string createAppObj = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeCreateAppObj);
      string webManageObjects = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeWebManageObjects);

      if(rwPrivCreateShortcut == "1" && createAppObj == "1" && webManageObjects == "1")
        return true;
      else
        return false;
    }

    /// <summary>
    /// Returns true only when EnableESS is on, the server's object manipulation flag is exactly
    /// "1", and the user holds the manage objects privilege. The server flag is checked first, so
    /// privileges are not read when it is off.
    /// </summary>
    internal static bool AllowObjectManipulation(Project project)
    {	
        if (Kernel.ConfigOptions.EnableESS.Equals(false))
        {
            return false;
        }
        // this checks both for support and permission
      string objectManipulation = GetWebServicesFunctionalityPropertyValue(EnumMWSFunctionalityProperty.MWSObjectManipulation);
      if(objectManipulation.Length > 0)
      {
        if(objectManipulation == "1")
        {
          string webManageObjects = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeWebManageObjects);
          if(webManageObjects == "1")
            return true;
          else
            return false;
        }
        else
          return false;
      }
      else
        return false;
    }

    /// <summary>
    /// Needs the server functionality flag set to exactly "1" and the project session property not
    /// "0". Because ServerSupportsFlashCombinedBinaryXML accepts an absent value, the functionality
    /// flag alone decides in that case.
    /// </summary>
    internal static bool AllowFlashCombinedBinaryXML(Project project)
    {
      string flashCombinedBinaryXML = string.Empty;

      flashCombinedBinaryXML = GetWebServicesFunctionalityPropertyValue(EnumMWSFunctionalityProperty.MWSCombinedBinaryXML);
      return (flashCombinedBinaryXML.Length > 0 && 
              flashCombinedBinaryXML == "1" &&
              ServerSupportsFlashCombinedBinaryXML(project));
    }

    /// <summary>
    /// True only when the save-personal-prompt-answers privilege is "1".
    /// </summary>
    internal static bool AllowPersonalPromptAnswers(Project project)
    {	
      string personalPromptAnswers = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeSavePersonalPromptAnswers);

      if(personalPromptAnswers == "1")
        return true;
      else
        return false;
    }

    /// <summary>
    /// View, add and edit form a chain: edit implies add and add implies view, so a user who only
    /// has the edit privilege can still view. Each level reads its own privilege and then calls the
    /// next one down, so up to three privileges are read.
    /// </summary>
    internal static bool AllowNotesView(Project project)
    {	
      string viewNotes = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeViewNotes);

      if(viewNotes == "1" || AllowNotesAdd(project))
        return true;
      else
        return false;
    }

    /// <summary>
    /// Add is granted by its own privilege or by the edit privilege.
    /// </summary>
    internal static bool AllowNotesAdd(Project project)
    {	
      string addNotes = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeAddNotes);

      if(addNotes == "1" || AllowNotesEdit(project))
        return true;
      else
        return false;
    }

    /// <summary>
    /// Edit depends only on its own privilege and ends the chain.
    /// </summary>
    internal static bool AllowNotesEdit(Project project)
    {	
      string editNotes = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeEditNotes);

      if(editNotes == "1")
        return true;
      else
        return false;
    }

    /// <summary>
    /// Reads the execute cube report privilege, which must be exactly "1".
    /// </summary>
    internal static bool AllowCubePublishing(Project project)
    {	
      string publishCubeReport = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeWebExecuteCubeReport);

      if(publishCubeReport == "1")
        return true;
      else
        return false;
    }

    /// <summary>
    /// Always returns false, whatever the project or privileges.
    /// </summary>
    internal static bool AllowDrilling()
    {	
      return false;
    }

    /// <summary>
    /// Needs a web URL plus the design mode and web user privileges. Unlike report creation, the
    /// create new report privilege is not required.
    /// </summary>
    internal static bool AllowReportManipulation(Project project)
    {	
      if(Kernel.ConfigOptions.WebURL.Length > 0)
      {
        string createNewReport = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeWebUseDesignMode);
        string webUser = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeWebUser);
        if(createNewReport == "1" && webUser == "1")
          return true;
        else
          return false;
      }
      else
        return false;
    }

    /// <summary>
    /// Same checks as AllowCustomGroupCreation.
    /// </summary>
    internal static bool AllowCustomGroupManipulation(Project project)
    {	
      if(Kernel.ConfigOptions.WebURL.Length > 0)
      {
        string createNewCustomGroup = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeWebUseCustomGroupEditor);
        string webUser = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeWebUser);
        if(createNewCustomGroup == "1" && webUser == "1")
          return true;
        else
          return false;
      }
      else
        return false;
    }

    /// <summary>
    /// Same checks as AllowFilterCreation.
    /// </summary>
    internal static bool AllowFilterManipulation(Project project)
    {	
      if(Kernel.ConfigOptions.WebURL.Length > 0)
      {
        string createNewQualification = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeWebUseQueryFilterEditor);
        string saveTemplatesAndFiters = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeWebSaveTemplatesAndFilters);
        string webUser = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeWebUser);

        if(createNewQualification == "1" && saveTemplatesAndFiters == "1" && webUser == "1")
          return true;
        else
          return false;
      }
      else
        return false;
    }

    /// <summary>
    /// Same checks as AllowPromptCreation.
    /// </summary>
    internal static bool AllowPromptManipulation(Project project)
    {	
      if(Kernel.ConfigOptions.WebURL.Length > 0)
      {
        string createNewPrompt = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeWebUsePromptEditor);
        string webUser = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeWebUser);
        if(createNewPrompt == "1" && webUser == "1")
          return true;
        else
          return false;
      }
      else
        return false;
    }

    /// <summary>
    /// Needs the web administrator and web user privileges. Unlike the other web checks, it does
    /// not require a configured web URL.
    /// </summary>
    internal static bool AllowAdministration(Project project)
    {	
      string administratorPriv = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeWebAdministrator);
      string lbWebUser = GetUserPrivilege(project, EnumMWSUserPrivilege.MWSPrivilegeWebUser);
      if (administratorPriv == "1" && lbWebUser == "1")
      {
        return true;
      }
      else
      {
        return false;
      }
    }
	
    /// <summary>
    /// Builds a results window request from the given start position and size limits. PageBySpecs
    /// is left null, so no page-by selections are sent with the request.
    /// </summary>
    internal static MWSResultsWindow CreateMWSResultsWindow(int startRow, int startCol, int maxRows, int maxCols, bool populatePageBy)
    {
      MWSResultsWindow window = new MWSResultsWindow();

      window.MaxCols = maxCols;
      window.MaxRows = maxRows;
      window.StartRow = startRow;
      window.StartCol = startCol;

      window.PageBySpecs = null;

      window.PopulatePageBy = populatePageBy;

      return window;
    }

	
    /// <summary>
    /// Turns a short locale name into a numeric Windows locale ID. Eleven names have fixed IDs here
    /// and are matched exactly and case-sensitively, so "EN" or "en-US" falls through to
    /// Utils.GetLocaleID.
    /// </summary>
    internal static int GetMWSClientUILocaleID(string localeName)
    {
      if (localeName == "en")
      {
        return 1033;
      }
      else if (localeName == "de")
      {
        return 1031;
      }
      else if (localeName == "es")
      {
        return 3082;
      }
      else if (localeName == "fr")
      {
        return 1036;
      }
      else if (localeName == "it")
      {
        return 1040;
      }
      else if (localeName == "ja")
      {
        return 1041;
      }
      else if (localeName == "ko")
      {
        return 1042;
      }
      else if (localeName == "pt")
      {
        return 1046;
      }
      else if (localeName == "sv")
      {
        return 1053;
      }
      else if (localeName == "zh-chs")
      {
        // The Chinese variants are matched by their full names, zh-chs and zh-cht, not by a
        // two-letter prefix.
        return 2052;
      }
      else if (localeName == "zh-cht")
      {
        return 1028;
      }
      else
      {
        return Utils.GetLocaleID(localeName);
      }
    }

    /// <summary>
    /// Checks whether the result flags include the HTML-style document result that the running
    /// Excel version uses. Versions above 0 and up to 9 look for the Excel HTML flag; all others,
    /// including version 0, look for MHT. Every bit of the chosen flag must be set.
    /// </summary>
    internal static bool ResultContainsRSDocumentHT(EnumMWSRSResultFlags resultFlag)
    {
        EnumMWSRSResultFlags FlagType = EnumMWSRSResultFlags.MWSRSReturnMHT;
        if (Utils.OfficeAppVersion <= 9.0f && Utils.OfficeAppVersion > 0)
        {
            // XL2003
            FlagType = EnumMWSRSResultFlags.MWSRSExcelHTML;
        }

        return (resultFlag & FlagType) == FlagType;
    }

    /// <summary>
    /// True only when every bit of the OOXML flag is present.
    /// </summary>
    internal static bool ResultContainsRSDocumentOOXML(EnumMWSRSResultFlags resultFlag)
    {
        EnumMWSRSResultFlags FlagType = EnumMWSRSResultFlags.MWSRSReturnOOXML;
        return (resultFlag & FlagType) == FlagType;
    }

    /// <summary>
    /// True only when every bit of the combined binary XML flag is present.
    /// </summary>
    internal static bool ResultContainsFlashCombinedBinaryXML(EnumMWSRSResultFlags resultFlag)
    {
        EnumMWSRSResultFlags FlagOOXML = EnumMWSRSResultFlags.MWSRSFlashCombinedBinaryXML;
        return (resultFlag & FlagOOXML) == FlagOOXML;
    }

    // Too costly to move the commonly used version to suit office12 instead +h.
    internal static EnumMWSRSResultFlags GetResultFlagForRSDocumentHT(bool useOOXML)
    {
        // Chooses which result format to request based on the Excel version. Up to 9 asks for
        // Excel HTML. Above 9 and below 12 asks for MHT. From 12 up it asks for OOXML when the
        // caller wants it and AllowReturnOOXML reports server support. Every case includes the
        // current-layout flag.
        if (Utils.OfficeAppVersion <= 9.0f && Utils.OfficeAppVersion > 0)
        {
            // XL2003
            return EnumMWSRSResultFlags.MWSRSExcelHTML | EnumMWSRSResultFlags.MWSRSExportCurrentLayout;
        }
        else if (Utils.OfficeAppVersion > 9.0f && Utils.OfficeAppVersion < 12.0f)
        {
            // tfs145096: XL2002 Asking to refresh and using MHT - "This webpage was saved using Web Page, Single File format.
            // XL2003 and earlier cannot open the webpage until the saved file is converted to an earlier format.
            // By default, XL2002 opens are default to using MHT results.
            return EnumMWSRSResultFlags.MWSRSExportCurrentLayout | EnumMWSRSResultFlags.MWSRSReturnMHT;
        }
        else if (Utils.OfficeAppVersion >= 12.0f & useOOXML && AllowReturnOOXML())
        {
            // AllowReturnOOXML is reached only after the version and useOOXML test passes, because
            // && stops at the first false operand.
            return EnumMWSRSResultFlags.MWSRSExportCurrentLayout | EnumMWSRSResultFlags.MWSRSReturnOOXML;
        }
        
        // Also the result for version 0, because neither older-version branch matches and the
        // OOXML branch needs 12 or more.
        return EnumMWSRSResultFlags.MWSRSExportCurrentLayout | EnumMWSRSResultFlags.MWSRSReturnMHT;
    }

    /// <summary>
    /// Chooses how the document result is represented, using the same version split as
    /// GetResultFlagForRSDocumentHT. Everything is HTML except version 12 or above with rsUseOOXML
    /// set and the server allowing OOXML.
    /// </summary>
    internal static EnumMOIExecutionType RSDocumentDataRepresentation(bool rsUseOOXML)
    {
        if (Utils.OfficeAppVersion <= 9.0f && Utils.OfficeAppVersion > 0)
        {
            // XL2003
            return EnumMOIExecutionType.MOIHtml;
        }
        else if (Utils.OfficeAppVersion > 9.0f && Utils.OfficeAppVersion < 12.0f)
        {
            // XL2002
            return EnumMOIExecutionType.MOIHtml;
        }
        else if (Utils.OfficeAppVersion >= 12.0f && rsUseOOXML && AllowReturnOOXML())
        {
            // OOXML is returned only when all three conditions hold, and the server flag is read
            // last.
            return EnumMOIExecutionType.MOIOOXML;
        }
        return EnumMOIExecutionType.MOIHtml;
    }
    #endregion
  }
}
