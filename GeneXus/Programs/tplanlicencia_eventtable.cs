/*
 * Declares which server handler answers each browser event of this data-area page, and which
 * values travel each way. The form's record holds a day count, three dates (PLIFECINIC, PLIFECFIN,
 * PLIFECREIN), a state and the PLIACEPTAD flag, keyed by FUNID and FUNAL. The events are Enter,
 * Refresh, the after-save step, and one validation per editable field. Each event is written as a
 * JSON-like string in two halves: the handler and its inputs first, the outputs second. Every
 * event both sends and returns PLIACEPTAD.
 */
using System.Web;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Graphics;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Localization;
using GeneXus.Mail;
using GeneXus.Management;
using GeneXus.Procedure;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Storage;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.WebControls;
using GeneXus.WebSockets;
using GeneXus.XML;
using GxClasses;
using GxClasses.Helpers;
using GxClasses.Services;
using GxEncrypt;
using GxRegex;
namespace GeneXus.Programs {
   public partial class tplanlicencia : GXDataArea, IRequiresSessionState
   {
      /// <summary>
      /// Overrides the base page's hook and does nothing but register metadata. It reads and
      /// changes no field values itself. Each event name is passed to setEventMetadata exactly
      /// twice, in consecutive calls.
      /// </summary>
      public override void InitializeDynEvents( )
      {
         // In each entry, av names the server variable, fld the form field it binds to, pic the
         // field's picture (for example 'ZZZZZZZZ9' has nine digit positions, 'ZZZ9' four), and
         // hsh:true marks a value sent with a hash. ENTER names UserMainFullajax as its handler
         // and sets postForm:true, so the whole form is posted. Its hashed inputs are the key, the
         // vPLICORREL, vTLICID and vPLIDIAS variables, the year, the mode, vFECHACIERRE and
         // vSUPERVISA.
         this.setEventMetadata("ENTER","{handler:'UserMainFullajax',iparms:[{postForm:true},{av:'A81FunId',fld:'FUNID',pic:'ZZZZZZZZ9',hsh:true},{av:'A82FunAL',fld:'FUNAL',pic:'ZZZ9',hsh:true},{av:'AV12PLiCorrel',fld:'vPLICORREL',pic:'ZZZZZZZZZ9',hsh:true},{av:'AV13TLicId',fld:'vTLICID',pic:'@!',hsh:true},{av:'AV14PLiDias',fld:'vPLIDIAS',pic:'ZZZZZ9',hsh:true},{av:'AV17anio',fld:'vANIO',pic:'ZZZ9',hsh:true},{av:'Gx_mode',fld:'vMODE',pic:'@!',hsh:true},{av:'AV26fechaCierre',fld:'vFECHACIERRE',pic:'',hsh:true},{av:'AV23supervisa',fld:'vSUPERVISA',pic:'',hsh:true},{av:'A1306PLiAceptad',fld:'PLIACEPTAD',pic:''}]");
         // This half begins with a comma and closes the brace the first half left open. The pair
         // forms one complete descriptor only when joined in this order, and neither string is a
         // whole object on its own. ENTER returns nothing but PLIACEPTAD.
         this.setEventMetadata("ENTER",",oparms:[{av:'A1306PLiAceptad',fld:'PLIACEPTAD',pic:''}]}");
         // Refresh reads the mail settings (port, SSL_TLS flag, subject and bodies) along with the
         // key fields. The host, user and password are not form fields: they stay on the server,
         // and the AFTER TRN handler reads them from the settings before each send.
         this.setEventMetadata("REFRESH","{handler:'Refresh',iparms:[{av:'Gx_mode',fld:'vMODE',pic:'@!',hsh:true},{av:'AV19sdtGlobal',fld:'vSDTGLOBAL',pic:'',hsh:true},{av:'AV42HabilitaCorreo',fld:'vHABILITACORREO',pic:'9',hsh:true},{av:'AV31FunAId',fld:'vFUNAID',pic:'ZZZ9',hsh:true},{av:'AV41FunEmail',fld:'vFUNEMAIL',pic:'',hsh:true},{av:'AV38direccion',fld:'vDIRECCION',pic:'',hsh:true},{av:'AV35autentica',fld:'vAUTENTICA',pic:'9',hsh:true},{av:'AV34asunto',fld:'vASUNTO',pic:'',hsh:true},{av:'AV36cuerpo',fld:'vCUERPO',pic:'',hsh:true},{av:'AV37cuerpoHTML',fld:'vCUERPOHTML',pic:'',hsh:true},{av:'AV48PuertoSMTP',fld:'vPUERTOSMTP',pic:'ZZZ9',hsh:true},{av:'AV52SSL_TLS',fld:'vSSL_TLS',pic:'9',hsh:true},{av:'AV62error',fld:'vERROR',pic:'ZZZ9',hsh:true},{av:'AV61ArchivoDetalleEnvio',fld:'vARCHIVODETALLEENVIO',pic:'',hsh:true},{av:'AV71Mensajesenviados',fld:'vMENSAJESENVIADOS',pic:'9999999.99',hsh:true},{av:'AV72Mensajesnoenviados',fld:'vMENSAJESNOENVIADOS',pic:'9999999.99',hsh:true},{av:'AV16AudDescripcion',fld:'vAUDDESCRIPCION',pic:'',hsh:true},{av:'AV32SupId',fld:'vSUPID',pic:'ZZZZZZZZZ9',hsh:true},{av:'AV55SupNombre',fld:'vSUPNOMBRE',pic:'',hsh:true},{av:'AV14PLiDias',fld:'vPLIDIAS',pic:'ZZZZZ9',hsh:true},{av:'AV12PLiCorrel',fld:'vPLICORREL',pic:'ZZZZZZZZZ9',hsh:true},{av:'AV23supervisa',fld:'vSUPERVISA',pic:'',hsh:true},{av:'AV17anio',fld:'vANIO',pic:'ZZZ9',hsh:true},{av:'AV13TLicId',fld:'vTLICID',pic:'@!',hsh:true},{av:'AV26fechaCierre',fld:'vFECHACIERRE',pic:'',hsh:true},{av:'A81FunId',fld:'FUNID',pic:'ZZZZZZZZ9',hsh:true},{av:'A82FunAL',fld:'FUNAL',pic:'ZZZ9',hsh:true},{av:'A1299PLiCorrel',fld:'PLICORREL',pic:'ZZZZZZZZZ9'},{av:'A1348PLiAnioGoz',fld:'PLIANIOGOZ',pic:'ZZZ9'},{av:'A1306PLiAceptad',fld:'PLIACEPTAD',pic:''}]");
         // Refresh writes only PLIACEPTAD back, so none of the mail, counter or key values it
         // reads are changed on the page by this event. Of its inputs, only PLICORREL, PLIANIOGOZ
         // and PLIACEPTAD travel without a hash.
         this.setEventMetadata("REFRESH",",oparms:[{av:'A1306PLiAceptad',fld:'PLIACEPTAD',pic:''}]}");
         // E123I2 runs after the record is saved. It reads the saved leave values and their
         // O-prefixed copies (O1301PLiDias and the others), which hold the values as they were
         // before editing, so the notice can compare old and new. The other mail settings (all
         // but the host, user and password) come in as hashed inputs, and each is also listed as
         // an output, so any value the handler changes comes back to the page.
         this.setEventMetadata("AFTER TRN","{handler:'E123I2',iparms:[{av:'Gx_mode',fld:'vMODE',pic:'@!',hsh:true},{av:'A81FunId',fld:'FUNID',pic:'ZZZZZZZZ9',hsh:true},{av:'A84FunApeNom',fld:'FUNAPENOM',pic:''},{av:'AV19sdtGlobal',fld:'vSDTGLOBAL',pic:'',hsh:true},{av:'AV42HabilitaCorreo',fld:'vHABILITACORREO',pic:'9',hsh:true},{av:'AV31FunAId',fld:'vFUNAID',pic:'ZZZ9',hsh:true},{av:'AV41FunEmail',fld:'vFUNEMAIL',pic:'',hsh:true},{av:'AV38direccion',fld:'vDIRECCION',pic:'',hsh:true},{av:'AV35autentica',fld:'vAUTENTICA',pic:'9',hsh:true},{av:'AV34asunto',fld:'vASUNTO',pic:'',hsh:true},{av:'AV36cuerpo',fld:'vCUERPO',pic:'',hsh:true},{av:'AV37cuerpoHTML',fld:'vCUERPOHTML',pic:'',hsh:true},{av:'AV48PuertoSMTP',fld:'vPUERTOSMTP',pic:'ZZZ9',hsh:true},{av:'AV52SSL_TLS',fld:'vSSL_TLS',pic:'9',hsh:true},{av:'AV62error',fld:'vERROR',pic:'ZZZ9',hsh:true},{av:'AV61ArchivoDetalleEnvio',fld:'vARCHIVODETALLEENVIO',pic:'',hsh:true},{av:'AV71Mensajesenviados',fld:'vMENSAJESENVIADOS',pic:'9999999.99',hsh:true},{av:'AV72Mensajesnoenviados',fld:'vMENSAJESNOENVIADOS',pic:'9999999.99',hsh:true},{av:'AV16AudDescripcion',fld:'vAUDDESCRIPCION',pic:'',hsh:true},{av:'A1302PLiFecInic',fld:'PLIFECINIC',pic:''},{av:'A1309TLicDes',fld:'TLICDES',pic:''},{av:'A1301PLiDias',fld:'PLIDIAS',pic:'ZZZZZ9'},{av:'A1303PLiFecFin',fld:'PLIFECFIN',pic:''},{av:'A1304PLiFecRein',fld:'PLIFECREIN',pic:''},{av:'cmbPLiEstado'},{av:'A1305PLiEstado',fld:'PLIESTADO',pic:''},{av:'A1307PLiObsFun',fld:'PLIOBSFUN',pic:''},{av:'A1308PLiObsSupe',fld:'PLIOBSSUPE',pic:''},{av:'AV32SupId',fld:'vSUPID',pic:'ZZZZZZZZZ9',hsh:true},{av:'AV47Pal',fld:'vPAL',pic:''},{av:'AV57Val',fld:'vVAL',pic:''},{av:'AV44id',fld:'vID',pic:''},{av:'cmbTLicId'},{av:'A1300TLicId',fld:'TLICID',pic:'@!'},{av:'O1309TLicDes'},{av:'O1301PLiDias'},{av:'O1302PLiFecInic'},{av:'O1303PLiFecFin'},{av:'O1304PLiFecRein'},{av:'O1305PLiEstado'},{av:'O1306PLiAceptad'},{av:'O1307PLiObsFun'},{av:'O1308PLiObsSupe'},{av:'AV55SupNombre',fld:'vSUPNOMBRE',pic:'',hsh:true},{av:'A1306PLiAceptad',fld:'PLIACEPTAD',pic:''}]");
         // Apart from PLIACEPTAD, the after-save outputs are all form variables, and no other
         // record attribute is among them. vID, vVAL and vPAL move both ways without a hash,
         // unlike the other variables here. The two message counters use the picture 9999999.99,
         // which gives seven integer places and two decimals.
         this.setEventMetadata("AFTER TRN",",oparms:[{av:'AV16AudDescripcion',fld:'vAUDDESCRIPCION',pic:'',hsh:true},{av:'AV19sdtGlobal',fld:'vSDTGLOBAL',pic:'',hsh:true},{av:'AV32SupId',fld:'vSUPID',pic:'ZZZZZZZZZ9',hsh:true},{av:'AV62error',fld:'vERROR',pic:'ZZZ9',hsh:true},{av:'AV52SSL_TLS',fld:'vSSL_TLS',pic:'9',hsh:true},{av:'AV48PuertoSMTP',fld:'vPUERTOSMTP',pic:'ZZZ9',hsh:true},{av:'AV37cuerpoHTML',fld:'vCUERPOHTML',pic:'',hsh:true},{av:'AV36cuerpo',fld:'vCUERPO',pic:'',hsh:true},{av:'AV34asunto',fld:'vASUNTO',pic:'',hsh:true},{av:'AV35autentica',fld:'vAUTENTICA',pic:'9',hsh:true},{av:'AV38direccion',fld:'vDIRECCION',pic:'',hsh:true},{av:'AV41FunEmail',fld:'vFUNEMAIL',pic:'',hsh:true},{av:'AV71Mensajesenviados',fld:'vMENSAJESENVIADOS',pic:'9999999.99',hsh:true},{av:'AV72Mensajesnoenviados',fld:'vMENSAJESNOENVIADOS',pic:'9999999.99',hsh:true},{av:'AV55SupNombre',fld:'vSUPNOMBRE',pic:'',hsh:true},{av:'AV44id',fld:'vID',pic:''},{av:'AV57Val',fld:'vVAL',pic:''},{av:'AV47Pal',fld:'vPAL',pic:''},{av:'A1306PLiAceptad',fld:'PLIACEPTAD',pic:''}]}");
         // FUNID here, and FUNAL, PLIACEPTAD, PLIOBSFUN, PLIOBSSUPE and PLIFECMODI below, are
         // validators whose only input and only output is PLIACEPTAD. Their handlers therefore
         // receive no other value from the page and can change nothing on it except that flag.
         this.setEventMetadata("VALID_FUNID","{handler:'Valid_Funid',iparms:[{av:'A1306PLiAceptad',fld:'PLIACEPTAD',pic:''}]");
         this.setEventMetadata("VALID_FUNID",",oparms:[{av:'A1306PLiAceptad',fld:'PLIACEPTAD',pic:''}]}");
         this.setEventMetadata("VALID_FUNAL","{handler:'Valid_Funal',iparms:[{av:'A1306PLiAceptad',fld:'PLIACEPTAD',pic:''}]");
         this.setEventMetadata("VALID_FUNAL",",oparms:[{av:'A1306PLiAceptad',fld:'PLIACEPTAD',pic:''}]}");
         // A change of type sends the current dates, day count, state and key. It also sends every
         // TLic attribute: the acceptance requirement, kind, maximum count, day quantity, add-year
         // flag, description and date limits, together with PLICANTDIA and the vDIA working
         // variables. Combo boxes such as cmbTLicId and cmbPLiEstado appear as bare av entries
         // without fld or pic, each listed right before the attribute it displays.
         this.setEventMetadata("VALID_TLICID","{handler:'Valid_Tlicid',iparms:[{av:'A1304PLiFecRein',fld:'PLIFECREIN',pic:''},{av:'A1303PLiFecFin',fld:'PLIFECFIN',pic:''},{av:'A1302PLiFecInic',fld:'PLIFECINIC',pic:''},{av:'A1301PLiDias',fld:'PLIDIAS',pic:'ZZZZZ9'},{av:'cmbPLiEstado'},{av:'A1305PLiEstado',fld:'PLIESTADO',pic:''},{av:'A1299PLiCorrel',fld:'PLICORREL',pic:'ZZZZZZZZZ9'},{av:'AV26fechaCierre',fld:'vFECHACIERRE',pic:'',hsh:true},{av:'AV17anio',fld:'vANIO',pic:'ZZZ9',hsh:true},{av:'A82FunAL',fld:'FUNAL',pic:'ZZZ9',hsh:true},{av:'A81FunId',fld:'FUNID',pic:'ZZZZZZZZ9',hsh:true},{av:'Gx_mode',fld:'vMODE',pic:'@!',hsh:true},{av:'cmbTLicId'},{av:'A1300TLicId',fld:'TLICID',pic:'@!'},{av:'A1313TLicReqAce',fld:'TLICREQACE',pic:''},{av:'A1310TLicTipo',fld:'TLICTIPO',pic:''},{av:'A1312TLicCantMa',fld:'TLICCANTMA',pic:'ZZ9'},{av:'A1347TLicCantDi',fld:'TLICCANTDI',pic:''},{av:'A1395TLicAddAno',fld:'TLICADDANO',pic:''},{av:'A1309TLicDes',fld:'TLICDES',pic:''},{av:'A1311TLicFecFin',fld:'TLICFECFIN',pic:''},{av:'A1396TLicFecDes',fld:'TLICFECDES',pic:''},{av:'A1397TLicFecHas',fld:'TLICFECHAS',pic:''},{av:'A1398TLicMaxDia',fld:'TLICMAXDIA',pic:'ZZZ9'},{av:'A1349PLiCantDia',fld:'PLICANTDIA',pic:'ZZZ9'},{av:'AV8diasGenerados',fld:'vDIASGENERADOS',pic:'ZZZ9'},{av:'AV9DiaFecInicio',fld:'vDIAFECINICIO',pic:''},{av:'AV10DiaFecFin',fld:'vDIAFECFIN',pic:''},{av:'AV11DiaFecReintegro',fld:'vDIAFECREINTEGRO',pic:''},{av:'AV7diasFaltantes',fld:'vDIASFALTANTES',pic:'ZZZ9'},{av:'A1306PLiAceptad',fld:'PLIACEPTAD',pic:''}]");
         // The outputs return the type's attributes, O1309TLicDes and two visibility switches. The
         // chosen type can therefore show or hide the PLIACEPTAD checkbox and the TABLEDIAS block.
         // PLIDIAS and all three dates are outputs as well, so choosing a type may replace dates
         // already typed in.
         this.setEventMetadata("VALID_TLICID",",oparms:[{av:'O1309TLicDes'},{av:'A1395TLicAddAno',fld:'TLICADDANO',pic:''},{av:'A1309TLicDes',fld:'TLICDES',pic:''},{av:'A1310TLicTipo',fld:'TLICTIPO',pic:''},{av:'A1313TLicReqAce',fld:'TLICREQACE',pic:''},{av:'A1312TLicCantMa',fld:'TLICCANTMA',pic:'ZZ9'},{av:'A1311TLicFecFin',fld:'TLICFECFIN',pic:''},{av:'A1347TLicCantDi',fld:'TLICCANTDI',pic:''},{av:'A1396TLicFecDes',fld:'TLICFECDES',pic:''},{av:'A1397TLicFecHas',fld:'TLICFECHAS',pic:''},{av:'A1398TLicMaxDia',fld:'TLICMAXDIA',pic:'ZZZ9'},{av:'chkPLiAceptad.Visible',ctrl:'PLIACEPTAD',prop:'Visible'},{av:'divTabledias_Visible',ctrl:'TABLEDIAS',prop:'Visible'},{av:'A1349PLiCantDia',fld:'PLICANTDIA',pic:'ZZZ9'},{av:'AV8diasGenerados',fld:'vDIASGENERADOS',pic:'ZZZ9'},{av:'A1301PLiDias',fld:'PLIDIAS',pic:'ZZZZZ9'},{av:'A1302PLiFecInic',fld:'PLIFECINIC',pic:''},{av:'A1303PLiFecFin',fld:'PLIFECFIN',pic:''},{av:'A1304PLiFecRein',fld:'PLIFECREIN',pic:''},{av:'AV9DiaFecInicio',fld:'vDIAFECINICIO',pic:''},{av:'AV10DiaFecFin',fld:'vDIAFECFIN',pic:''},{av:'AV11DiaFecReintegro',fld:'vDIAFECREINTEGRO',pic:''},{av:'AV7diasFaltantes',fld:'vDIASFALTANTES',pic:'ZZZ9'},{av:'A1306PLiAceptad',fld:'PLIACEPTAD',pic:''}]}");
         // Besides the shared date and day fields, the start-date check receives FUNFECINGR,
         // TLICFECFIN, the hashed year and vFECANIOHABILITADOAG. vMSGERROR is both an input and an
         // output.
         this.setEventMetadata("VALID_PLIFECINIC","{handler:'Valid_Plifecinic',iparms:[{av:'A1304PLiFecRein',fld:'PLIFECREIN',pic:''},{av:'A1303PLiFecFin',fld:'PLIFECFIN',pic:''},{av:'A1301PLiDias',fld:'PLIDIAS',pic:'ZZZZZ9'},{av:'cmbPLiEstado'},{av:'A1305PLiEstado',fld:'PLIESTADO',pic:''},{av:'AV8diasGenerados',fld:'vDIASGENERADOS',pic:'ZZZ9'},{av:'A1349PLiCantDia',fld:'PLICANTDIA',pic:'ZZZ9'},{av:'cmbTLicId'},{av:'A1300TLicId',fld:'TLICID',pic:'@!'},{av:'A1299PLiCorrel',fld:'PLICORREL',pic:'ZZZZZZZZZ9'},{av:'Gx_mode',fld:'vMODE',pic:'@!',hsh:true},{av:'A1302PLiFecInic',fld:'PLIFECINIC',pic:''},{av:'A81FunId',fld:'FUNID',pic:'ZZZZZZZZ9',hsh:true},{av:'A82FunAL',fld:'FUNAL',pic:'ZZZ9',hsh:true},{av:'A1311TLicFecFin',fld:'TLICFECFIN',pic:''},{av:'AV15msgError',fld:'vMSGERROR',pic:''},{av:'AV24FecAnioHabilitadoAg',fld:'vFECANIOHABILITADOAG',pic:''},{av:'A145FunFecIngr',fld:'FUNFECINGR',pic:''},{av:'AV17anio',fld:'vANIO',pic:'ZZZ9',hsh:true},{av:'AV9DiaFecInicio',fld:'vDIAFECINICIO',pic:''},{av:'AV10DiaFecFin',fld:'vDIAFECFIN',pic:''},{av:'AV11DiaFecReintegro',fld:'vDIAFECREINTEGRO',pic:''},{av:'AV7diasFaltantes',fld:'vDIASFALTANTES',pic:'ZZZ9'},{av:'A1306PLiAceptad',fld:'PLIACEPTAD',pic:''}]");
         // The start, days, end and return validators all return the same core set: PLIDIAS, the
         // three dates, the three vDIA copies and vDIASFALTANTES. Editing any one of these four
         // fields may therefore rewrite the other three. This one also returns vMSGERROR ahead of
         // that set.
         this.setEventMetadata("VALID_PLIFECINIC",",oparms:[{av:'AV15msgError',fld:'vMSGERROR',pic:''},{av:'A1301PLiDias',fld:'PLIDIAS',pic:'ZZZZZ9'},{av:'A1302PLiFecInic',fld:'PLIFECINIC',pic:''},{av:'A1303PLiFecFin',fld:'PLIFECFIN',pic:''},{av:'A1304PLiFecRein',fld:'PLIFECREIN',pic:''},{av:'AV9DiaFecInicio',fld:'vDIAFECINICIO',pic:''},{av:'AV10DiaFecFin',fld:'vDIAFECFIN',pic:''},{av:'AV11DiaFecReintegro',fld:'vDIAFECREINTEGRO',pic:''},{av:'AV7diasFaltantes',fld:'vDIASFALTANTES',pic:'ZZZ9'},{av:'A1306PLiAceptad',fld:'PLIACEPTAD',pic:''}]}");
         // Among the four date and day validators, only the days check receives TLICCANTMA. Apart
         // from that it works from the same dates, state, type, key and mode as the others.
         this.setEventMetadata("VALID_PLIDIAS","{handler:'Valid_Plidias',iparms:[{av:'A1304PLiFecRein',fld:'PLIFECREIN',pic:''},{av:'A1303PLiFecFin',fld:'PLIFECFIN',pic:''},{av:'A1302PLiFecInic',fld:'PLIFECINIC',pic:''},{av:'cmbPLiEstado'},{av:'A1305PLiEstado',fld:'PLIESTADO',pic:''},{av:'AV8diasGenerados',fld:'vDIASGENERADOS',pic:'ZZZ9'},{av:'AV17anio',fld:'vANIO',pic:'ZZZ9',hsh:true},{av:'A1311TLicFecFin',fld:'TLICFECFIN',pic:''},{av:'cmbTLicId'},{av:'A1300TLicId',fld:'TLICID',pic:'@!'},{av:'A1299PLiCorrel',fld:'PLICORREL',pic:'ZZZZZZZZZ9'},{av:'A82FunAL',fld:'FUNAL',pic:'ZZZ9',hsh:true},{av:'A81FunId',fld:'FUNID',pic:'ZZZZZZZZ9',hsh:true},{av:'Gx_mode',fld:'vMODE',pic:'@!',hsh:true},{av:'A1349PLiCantDia',fld:'PLICANTDIA',pic:'ZZZ9'},{av:'A1301PLiDias',fld:'PLIDIAS',pic:'ZZZZZ9'},{av:'A1312TLicCantMa',fld:'TLICCANTMA',pic:'ZZ9'},{av:'AV9DiaFecInicio',fld:'vDIAFECINICIO',pic:''},{av:'AV10DiaFecFin',fld:'vDIAFECFIN',pic:''},{av:'AV11DiaFecReintegro',fld:'vDIAFECREINTEGRO',pic:''},{av:'AV7diasFaltantes',fld:'vDIASFALTANTES',pic:'ZZZ9'},{av:'A1306PLiAceptad',fld:'PLIACEPTAD',pic:''}]");
         // Returns the shared core set and nothing else besides PLIACEPTAD. Unlike the start-date
         // check, it has no vMSGERROR.
         this.setEventMetadata("VALID_PLIDIAS",",oparms:[{av:'A1301PLiDias',fld:'PLIDIAS',pic:'ZZZZZ9'},{av:'A1302PLiFecInic',fld:'PLIFECINIC',pic:''},{av:'A1303PLiFecFin',fld:'PLIFECFIN',pic:''},{av:'A1304PLiFecRein',fld:'PLIFECREIN',pic:''},{av:'AV9DiaFecInicio',fld:'vDIAFECINICIO',pic:''},{av:'AV10DiaFecFin',fld:'vDIAFECFIN',pic:''},{av:'AV11DiaFecReintegro',fld:'vDIAFECREINTEGRO',pic:''},{av:'AV7diasFaltantes',fld:'vDIASFALTANTES',pic:'ZZZ9'},{av:'A1306PLiAceptad',fld:'PLIACEPTAD',pic:''}]}");
         // The end-date check receives vSUPERVISA, as the return-date check does. Alone among the
         // four, it also gets FUNFECBAJA, vFUNAID and vRETN, and both it and the return-date check
         // send vRETMSG.
         this.setEventMetadata("VALID_PLIFECFIN","{handler:'Valid_Plifecfin',iparms:[{av:'AV23supervisa',fld:'vSUPERVISA',pic:'',hsh:true},{av:'AV31FunAId',fld:'vFUNAID',pic:'ZZZ9',hsh:true},{av:'A1304PLiFecRein',fld:'PLIFECREIN',pic:''},{av:'A1302PLiFecInic',fld:'PLIFECINIC',pic:''},{av:'A1301PLiDias',fld:'PLIDIAS',pic:'ZZZZZ9'},{av:'cmbPLiEstado'},{av:'A1305PLiEstado',fld:'PLIESTADO',pic:''},{av:'AV8diasGenerados',fld:'vDIASGENERADOS',pic:'ZZZ9'},{av:'A1349PLiCantDia',fld:'PLICANTDIA',pic:'ZZZ9'},{av:'A1311TLicFecFin',fld:'TLICFECFIN',pic:''},{av:'cmbTLicId'},{av:'A1300TLicId',fld:'TLICID',pic:'@!'},{av:'A1299PLiCorrel',fld:'PLICORREL',pic:'ZZZZZZZZZ9'},{av:'A82FunAL',fld:'FUNAL',pic:'ZZZ9',hsh:true},{av:'Gx_mode',fld:'vMODE',pic:'@!',hsh:true},{av:'A1303PLiFecFin',fld:'PLIFECFIN',pic:''},{av:'A151FunFecBaja',fld:'FUNFECBAJA',pic:''},{av:'A81FunId',fld:'FUNID',pic:'ZZZZZZZZ9',hsh:true},{av:'AV17anio',fld:'vANIO',pic:'ZZZ9',hsh:true},{av:'AV10DiaFecFin',fld:'vDIAFECFIN',pic:''},{av:'AV9DiaFecInicio',fld:'vDIAFECINICIO',pic:''},{av:'AV11DiaFecReintegro',fld:'vDIAFECREINTEGRO',pic:''},{av:'AV7diasFaltantes',fld:'vDIASFALTANTES',pic:'ZZZ9'},{av:'AV30RetN',fld:'vRETN',pic:'Z9'},{av:'AV29retMsg',fld:'vRETMSG',pic:''},{av:'A1306PLiAceptad',fld:'PLIACEPTAD',pic:''}]");
         // vRETN (picture Z9, up to two digits) and vRETMSG come back along with the shared set.
         // The page can therefore see a return code and its message after the end date is checked.
         this.setEventMetadata("VALID_PLIFECFIN",",oparms:[{av:'A1301PLiDias',fld:'PLIDIAS',pic:'ZZZZZ9'},{av:'A1302PLiFecInic',fld:'PLIFECINIC',pic:''},{av:'A1303PLiFecFin',fld:'PLIFECFIN',pic:''},{av:'A1304PLiFecRein',fld:'PLIFECREIN',pic:''},{av:'AV9DiaFecInicio',fld:'vDIAFECINICIO',pic:''},{av:'AV10DiaFecFin',fld:'vDIAFECFIN',pic:''},{av:'AV11DiaFecReintegro',fld:'vDIAFECREINTEGRO',pic:''},{av:'AV7diasFaltantes',fld:'vDIASFALTANTES',pic:'ZZZ9'},{av:'AV30RetN',fld:'vRETN',pic:'Z9'},{av:'AV29retMsg',fld:'vRETMSG',pic:''},{av:'A1306PLiAceptad',fld:'PLIACEPTAD',pic:''}]}");
         // The return-date check receives the type's TLICFECDES, TLICFECHAS and TLICMAXDIA. It
         // also gets the hashed vPLICORREL beside the unhashed PLICORREL, so both copies are
         // available to the handler.
         this.setEventMetadata("VALID_PLIFECREIN","{handler:'Valid_Plifecrein',iparms:[{av:'AV23supervisa',fld:'vSUPERVISA',pic:'',hsh:true},{av:'A1397TLicFecHas',fld:'TLICFECHAS',pic:''},{av:'A1396TLicFecDes',fld:'TLICFECDES',pic:''},{av:'A1398TLicMaxDia',fld:'TLICMAXDIA',pic:'ZZZ9'},{av:'AV12PLiCorrel',fld:'vPLICORREL',pic:'ZZZZZZZZZ9',hsh:true},{av:'A1301PLiDias',fld:'PLIDIAS',pic:'ZZZZZ9'},{av:'cmbPLiEstado'},{av:'A1305PLiEstado',fld:'PLIESTADO',pic:''},{av:'AV8diasGenerados',fld:'vDIASGENERADOS',pic:'ZZZ9'},{av:'A1349PLiCantDia',fld:'PLICANTDIA',pic:'ZZZ9'},{av:'A1311TLicFecFin',fld:'TLICFECFIN',pic:''},{av:'cmbTLicId'},{av:'A1300TLicId',fld:'TLICID',pic:'@!'},{av:'A1299PLiCorrel',fld:'PLICORREL',pic:'ZZZZZZZZZ9'},{av:'A82FunAL',fld:'FUNAL',pic:'ZZZ9',hsh:true},{av:'A81FunId',fld:'FUNID',pic:'ZZZZZZZZ9',hsh:true},{av:'Gx_mode',fld:'vMODE',pic:'@!',hsh:true},{av:'A1304PLiFecRein',fld:'PLIFECREIN',pic:''},{av:'AV17anio',fld:'vANIO',pic:'ZZZ9',hsh:true},{av:'A1302PLiFecInic',fld:'PLIFECINIC',pic:''},{av:'A1303PLiFecFin',fld:'PLIFECFIN',pic:''},{av:'AV11DiaFecReintegro',fld:'vDIAFECREINTEGRO',pic:''},{av:'AV9DiaFecInicio',fld:'vDIAFECINICIO',pic:''},{av:'AV10DiaFecFin',fld:'vDIAFECFIN',pic:''},{av:'AV7diasFaltantes',fld:'vDIASFALTANTES',pic:'ZZZ9'},{av:'AV29retMsg',fld:'vRETMSG',pic:''},{av:'A1306PLiAceptad',fld:'PLIACEPTAD',pic:''}]");
         // Only vRETMSG is added to the shared outputs here. Unlike the end-date check, this one
         // does not return vRETN.
         this.setEventMetadata("VALID_PLIFECREIN",",oparms:[{av:'A1301PLiDias',fld:'PLIDIAS',pic:'ZZZZZ9'},{av:'A1302PLiFecInic',fld:'PLIFECINIC',pic:''},{av:'A1303PLiFecFin',fld:'PLIFECFIN',pic:''},{av:'A1304PLiFecRein',fld:'PLIFECREIN',pic:''},{av:'AV9DiaFecInicio',fld:'vDIAFECINICIO',pic:''},{av:'AV10DiaFecFin',fld:'vDIAFECFIN',pic:''},{av:'AV11DiaFecReintegro',fld:'vDIAFECREINTEGRO',pic:''},{av:'AV7diasFaltantes',fld:'vDIASFALTANTES',pic:'ZZZ9'},{av:'AV29retMsg',fld:'vRETMSG',pic:''},{av:'A1306PLiAceptad',fld:'PLIACEPTAD',pic:''}]}");
         // The state check gets the mode, vPLIESTADODEFAULT, Gx_BScreen (picture 9), the state
         // combo and value, vSUPERVISA, vPUEDEMODIFICARSOLICITUD and the type's TLICREQACE. It
         // receives none of the dates or the day count.
         this.setEventMetadata("VALID_PLIESTADO","{handler:'Valid_Pliestado',iparms:[{av:'Gx_mode',fld:'vMODE',pic:'@!',hsh:true},{av:'AV25PLiEstadoDefault',fld:'vPLIESTADODEFAULT',pic:''},{av:'Gx_BScreen',fld:'vGXBSCREEN',pic:'9'},{av:'cmbPLiEstado'},{av:'A1305PLiEstado',fld:'PLIESTADO',pic:''},{av:'AV23supervisa',fld:'vSUPERVISA',pic:'',hsh:true},{av:'AV28puedeModificarSolicitud',fld:'vPUEDEMODIFICARSOLICITUD',pic:'ZZZ9'},{av:'A1313TLicReqAce',fld:'TLICREQACE',pic:''},{av:'A1306PLiAceptad',fld:'PLIACEPTAD',pic:''}]");
         // Returns the state together with the Enabled property of six fields: both observation
         // fields, the three dates and the day count. A change of state can therefore lock or
         // unlock them. Any field whose Enabled entry is not listed here is not switched on the
         // page by this event.
         this.setEventMetadata("VALID_PLIESTADO",",oparms:[{av:'cmbPLiEstado'},{av:'A1305PLiEstado',fld:'PLIESTADO',pic:''},{av:'edtPLiObsFun_Enabled',ctrl:'PLIOBSFUN',prop:'Enabled'},{av:'edtPLiObsSupe_Enabled',ctrl:'PLIOBSSUPE',prop:'Enabled'},{av:'edtPLiFecInic_Enabled',ctrl:'PLIFECINIC',prop:'Enabled'},{av:'edtPLiDias_Enabled',ctrl:'PLIDIAS',prop:'Enabled'},{av:'edtPLiFecFin_Enabled',ctrl:'PLIFECFIN',prop:'Enabled'},{av:'edtPLiFecRein_Enabled',ctrl:'PLIFECREIN',prop:'Enabled'},{av:'A1306PLiAceptad',fld:'PLIACEPTAD',pic:''}]}");
         // Validating the accepted flag sends and returns only the flag itself. Any change its
         // handler makes reaches the page through that one output.
         this.setEventMetadata("VALID_PLIACEPTAD","{handler:'Valid_Pliaceptad',iparms:[{av:'A1306PLiAceptad',fld:'PLIACEPTAD',pic:''}]");
         this.setEventMetadata("VALID_PLIACEPTAD",",oparms:[{av:'A1306PLiAceptad',fld:'PLIACEPTAD',pic:''}]}");
         this.setEventMetadata("VALID_PLIOBSFUN","{handler:'Valid_Pliobsfun',iparms:[{av:'A1306PLiAceptad',fld:'PLIACEPTAD',pic:''}]");
         this.setEventMetadata("VALID_PLIOBSFUN",",oparms:[{av:'A1306PLiAceptad',fld:'PLIACEPTAD',pic:''}]}");
         this.setEventMetadata("VALID_PLIOBSSUPE","{handler:'Valid_Pliobssupe',iparms:[{av:'A1306PLiAceptad',fld:'PLIACEPTAD',pic:''}]");
         this.setEventMetadata("VALID_PLIOBSSUPE",",oparms:[{av:'A1306PLiAceptad',fld:'PLIACEPTAD',pic:''}]}");
         // PLIFECMODI has a validation event of its own even though it takes part in no other
         // event here. Like the other flag-only validators, it moves nothing but PLIACEPTAD.
         this.setEventMetadata("VALID_PLIFECMODI","{handler:'Valid_Plifecmodi',iparms:[{av:'A1306PLiAceptad',fld:'PLIACEPTAD',pic:''}]");
         this.setEventMetadata("VALID_PLIFECMODI",",oparms:[{av:'A1306PLiAceptad',fld:'PLIACEPTAD',pic:''}]}");
      }
   }
}
