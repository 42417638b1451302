/*
 * Code-behind routines for a web form over a license record: building an audit description,
 * assembling the notification email body and filling the placeholder table used for that body.
 * S132 compares each current attribute (A-prefixed) with its old value (O-prefixed) and, for each
 * one that differs, appends a "label = value" part to AV16AudDescripcion. S122 loads the SMTP
 * settings from parameter lookups and stops early if no host is set. It then builds either an HTML
 * body from a stored template or a plain-text body. S142 is called from S122 in the template case
 * and must run after the supervisor name is loaded, because it copies that name into the
 * placeholder table. Each routine sets returnInSub to false on entry; S122 sets it to true on its
 * early exit so that callers can stop.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Security;
using System.Xml.Serialization ;

using GeneXus ;
using GeneXus.Application;
using GeneXus.Classes;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO ;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Search;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Storage;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.WebControls;
using GeneXus.Mail;
using GeneXus.XML;
using GeneXus.Encryption;

namespace GeneXus.Programs {
	public partial class tplanlicencia : GXDataArea , System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Builds the audit text for an edit of the license; it ends up empty when no compared
		/// field changed.
		/// </summary>
		protected void S132( )
		{
			/* 'AUDITACION' Routine */
			returnInSub = false ;
			// Starts from an empty description, so the first changed field gets no leading
			// separator.
			AV16AudDescripcion = "" ;
			AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
			// After every assignment the hidden signed token is recomputed from the new value, so
			// the token stays in step with what was last assigned; the same pair repeats after
			// each change below.
			GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			// Each block below has the same shape: if the field changed, add ", " when text is
			// already present, then append the label and the current value, never the old one.
			if ( StringUtil.StrCmp(A1309TLicDes, O1309TLicDes) != 0 )
			{
				if ( StringUtil.StrCmp(AV16AudDescripcion, "") != 0 )
				{
					AV16AudDescripcion = AV16AudDescripcion + ", ";
					AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
					GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
				}
				AV16AudDescripcion = AV16AudDescripcion + "Tipo de licencia = " + A1309TLicDes;
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
			// Numeric comparison; the value is written with StringUtil.Str at width 6 and no
			// decimals, so 15 becomes "    15", padded on the left.
			if ( A1301PLiDias != O1301PLiDias )
			{
				if ( StringUtil.StrCmp(AV16AudDescripcion, "") != 0 )
				{
					AV16AudDescripcion = AV16AudDescripcion + ", ";
					AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
					GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
				}
				AV16AudDescripcion = AV16AudDescripcion + "Días = " + StringUtil.Str( (decimal)(A1301PLiDias), 6, 0);
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
			// ResetTime drops the time part on both sides, so two values on the same day with
			// different times do not count as a change.
			if ( DateTimeUtil.ResetTime(A1302PLiFecInic) != DateTimeUtil.ResetTime(O1302PLiFecInic) )
			{
				if ( StringUtil.StrCmp(AV16AudDescripcion, "") != 0 )
				{
					AV16AudDescripcion = AV16AudDescripcion + ", ";
					AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
					GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
				}
				// The date is formatted by the local util with "/" as the separator.
				AV16AudDescripcion = AV16AudDescripcion + "Fecha inicio = " + context.localUtil.DToC( A1302PLiFecInic, 2, "/");
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
			if ( DateTimeUtil.ResetTime(A1303PLiFecFin) != DateTimeUtil.ResetTime(O1303PLiFecFin) )
			{
				if ( StringUtil.StrCmp(AV16AudDescripcion, "") != 0 )
				{
					AV16AudDescripcion = AV16AudDescripcion + ", ";
					AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
					GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
				}
				AV16AudDescripcion = AV16AudDescripcion + "Fecha fin = " + context.localUtil.DToC( A1303PLiFecFin, 2, "/");
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
			// Reintegration date, compared and formatted the same way as the start and end dates.
			if ( DateTimeUtil.ResetTime(A1304PLiFecRein) != DateTimeUtil.ResetTime(O1304PLiFecRein) )
			{
				if ( StringUtil.StrCmp(AV16AudDescripcion, "") != 0 )
				{
					AV16AudDescripcion = AV16AudDescripcion + ", ";
					AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
					GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
				}
				AV16AudDescripcion = AV16AudDescripcion + "Fecha reintegro = " + context.localUtil.DToC( A1304PLiFecRein, 2, "/");
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
			// String fields are compared with StrCmp, where zero means equal.
			if ( StringUtil.StrCmp(A1305PLiEstado, O1305PLiEstado) != 0 )
			{
				if ( StringUtil.StrCmp(AV16AudDescripcion, "") != 0 )
				{
					AV16AudDescripcion = AV16AudDescripcion + ", ";
					AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
					GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
				}
				AV16AudDescripcion = AV16AudDescripcion + "Estado = " + A1305PLiEstado;
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
			if ( StringUtil.StrCmp(A1306PLiAceptad, O1306PLiAceptad) != 0 )
			{
				if ( StringUtil.StrCmp(AV16AudDescripcion, "") != 0 )
				{
					AV16AudDescripcion = AV16AudDescripcion + ", ";
					AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
					GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
				}
				AV16AudDescripcion = AV16AudDescripcion + "Aceptada = " + A1306PLiAceptad;
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
			if ( StringUtil.StrCmp(A1307PLiObsFun, O1307PLiObsFun) != 0 )
			{
				if ( StringUtil.StrCmp(AV16AudDescripcion, "") != 0 )
				{
					AV16AudDescripcion = AV16AudDescripcion + ", ";
					AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
					GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
				}
				AV16AudDescripcion = AV16AudDescripcion + "Obs. func. = " + A1307PLiObsFun;
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
			if ( StringUtil.StrCmp(A1308PLiObsSupe, O1308PLiObsSupe) != 0 )
			{
				if ( StringUtil.StrCmp(AV16AudDescripcion, "") != 0 )
				{
					AV16AudDescripcion = AV16AudDescripcion + ", ";
					AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
					GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
				}
				AV16AudDescripcion = AV16AudDescripcion + "Obs. super. = " + A1308PLiObsSupe;
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
			// The prefix with the employee id and name is added only when at least one field
			// changed. For example, if only the days went from 10 to 15 for employee 42, the
			// result is "Modifica licencia al funcionario 42 - <name>. Días =     15".
			if ( StringUtil.StrCmp(AV16AudDescripcion, "") != 0 )
			{
				// The id is written with ten digits and then trimmed, so no padding is left inside
				// the sentence.
				AV16AudDescripcion = "Modifica licencia al funcionario " + StringUtil.Trim( StringUtil.Str( (decimal)(A81FunId), 10, 0)) + " - " + A84FunApeNom + ". " + AV16AudDescripcion;
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
		}

		/// <summary>
		/// Gathers the mail settings and builds the body of the license request mail for the
		/// supervisor AV32SupId, ending with the supervisor's email address in AV41FunEmail.
		/// </summary>
		protected void S122( )
		{
			/* 'ENVIARMAIL' Routine */
			returnInSub = false ;
			// Both bodies are cleared first, so text from an earlier call cannot carry over.
			AV36cuerpo = "" ;
			AssignAttri("", false, "AV36cuerpo", AV36cuerpo);
			GxWebStd.gx_hidden_field( context, "gxhash_vCUERPO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV36cuerpo, "")), context));
			AV37cuerpoHTML = "" ;
			AssignAttri("", false, "AV37cuerpoHTML", AV37cuerpoHTML);
			GxWebStd.gx_hidden_field( context, "gxhash_vCUERPOHTML", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV37cuerpoHTML, "")), context));
			// pparlc is called with a group, a key, an index and a ref output; the GXt temporaries
			// are passed by ref, so they are reloaded before each call.
			GXt_char5 = "AGSMTP";
			GXt_char4 = "direccion";
			GXt_int6 = 0;
			new pparlc(context ).execute( ref  GXt_char5, ref  GXt_char4, ref  GXt_int6, ref  AV38direccion) ;
			AssignAttri("", false, "AV38direccion", AV38direccion);
			GxWebStd.gx_hidden_field( context, "gxhash_vDIRECCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV38direccion, "")), context));
			GXt_char2 = "AGSMTP";
			GXt_char1 = "usuario";
			GXt_int3 = 0;
			new pparlc(context ).execute( ref  GXt_char2, ref  GXt_char1, ref  GXt_int3, ref  AV56usuario) ;
			GXt_char11 = "AGSMTP";
			GXt_char12 = "pwdEnc";
			GXt_int13 = 0;
			// The "pwdEnc" value is read in two pieces, at index 0 and index 1, and the two pieces
			// are joined before the decoding call.
			new pparlc(context ).execute( ref  GXt_char11, ref  GXt_char12, ref  GXt_int13, ref  AV49pwd) ;
			GXt_char14 = "AGSMTP";
			GXt_char15 = "pwdEnc";
			GXt_int16 = 1;
			new pparlc(context ).execute( ref  GXt_char14, ref  GXt_char15, ref  GXt_int16, ref  AV50pwd1) ;
			AV49pwd += AV50pwd1;
			GXt_char15 = AV49pwd;
			// pdecryp64 takes the joined value and returns its result through the out parameter,
			// which then replaces AV49pwd.
			new pdecryp64(context ).execute(  AV49pwd, out  GXt_char15) ;
			AV49pwd = GXt_char15;
			GXt_char14 = "AGSMTP";
			GXt_char12 = "host";
			GXt_int16 = 0;
			new pparlc(context ).execute( ref  GXt_char14, ref  GXt_char12, ref  GXt_int16, ref  AV43host) ;
			GXt_char11 = "AGSMTP";
			GXt_char5 = "autentica";
			GXt_int13 = 0;
			// Numeric settings come from pparln40 rather than pparlc: authentication flag, port
			// and security mode.
			new pparln40(context ).execute( ref  GXt_char11, ref  GXt_char5, ref  GXt_int13, ref  AV35autentica) ;
			AssignAttri("", false, "AV35autentica", StringUtil.Str( (decimal)(AV35autentica), 1, 0));
			GxWebStd.gx_hidden_field( context, "gxhash_vAUTENTICA", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV35autentica), "9"), context));
			GXt_char4 = "AGSMTP";
			GXt_char2 = "PUERTOSMTP";
			GXt_int6 = 0;
			new pparln40(context ).execute( ref  GXt_char4, ref  GXt_char2, ref  GXt_int6, ref  AV48PuertoSMTP) ;
			// The port is shown with up to four digits, matching the "ZZZ9" picture used for its
			// token.
			AssignAttri("", false, "AV48PuertoSMTP", StringUtil.LTrimStr( (decimal)(AV48PuertoSMTP), 4, 0));
			GxWebStd.gx_hidden_field( context, "gxhash_vPUERTOSMTP", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV48PuertoSMTP), "ZZZ9"), context));
			GXt_char1 = "AGSMTP";
			GXt_char17 = "SEGURIDAD";
			GXt_int3 = 0;
			new pparln40(context ).execute( ref  GXt_char1, ref  GXt_char17, ref  GXt_int3, ref  AV52SSL_TLS) ;
			AssignAttri("", false, "AV52SSL_TLS", StringUtil.Str( (decimal)(AV52SSL_TLS), 1, 0));
			GxWebStd.gx_hidden_field( context, "gxhash_vSSL_TLS", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV52SSL_TLS), "9"), context));
			// An unset port (zero) falls back to 25.
			if ( AV48PuertoSMTP == 0 )
			{
				AV48PuertoSMTP = 25;
				AssignAttri("", false, "AV48PuertoSMTP", StringUtil.LTrimStr( (decimal)(AV48PuertoSMTP), 4, 0));
				GxWebStd.gx_hidden_field( context, "gxhash_vPUERTOSMTP", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV48PuertoSMTP), "ZZZ9"), context));
			}
			// An empty or blank host ends the routine: a message is queued, the form is disabled,
			// the user return flag is set and returnInSub tells the caller to stop.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV43host)) )
			{
				GX_msglist.addItem("Falta configurar el correo electrónico en Configuración|Remitente");
				context.setWebReturnParms(new Object[] {});
				context.setWebReturnParmsMetadata(new Object[] {});
				context.wjLocDisableFrm = 1;
				context.nUserReturn = 1;
				returnInSub = true;
				if (true) return;
			}
			// Fixed subject for every request mail.
			AV34asunto = "Solicitud de Licencia";
			AssignAttri("", false, "AV34asunto", AV34asunto);
			GxWebStd.gx_hidden_field( context, "gxhash_vASUNTO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV34asunto, "")), context));
			// Looks up a stored template by two keys; the file content comes back in
			// AV33archBinario, with an extension and a return value alongside it.
			new pparlb(context ).execute(  "PlanEnvSol",  "PlantSoliH", out  AV33archBinario, out  AV39extBin, out  AV51ret) ;
			AV73Archivobinario = "";
			GXt_char17 = AV55SupNombre;
			// The supervisor name has to be loaded before S142 runs, because S142 copies it into
			// the placeholder table.
			new pgetfunapenom(context ).execute(  (int)(AV32SupId), out  GXt_char17) ;
			AV55SupNombre = GXt_char17;
			AssignAttri("", false, "AV55SupNombre", AV55SupNombre);
			GxWebStd.gx_hidden_field( context, "gxhash_vSUPNOMBRE", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV55SupNombre, "")), context));
			// A non-empty template value selects the HTML path; otherwise a plain-text body is
			// written into AV36cuerpo.
			if ( StringUtil.StrCmp(AV33archBinario, "") != 0 )
			{
				AV40file.Source = AV33archBinario;
				// The template value is used as the file source and read line by line into a
				// collection.
				AV46Lineas = AV40file.ReadAllLines("");
				// Fills the placeholder keys and values before any line is processed; the routine
				// returns here if S142 asked to stop.
				S142( ) ;
				if (returnInSub) return;
				// The collection is walked with a 1-based index up to Count.
				AV74GXV3 = 1;
				while ( AV74GXV3 <= AV46Lineas.Count )
				{
					AV45Linea = AV46Lineas.GetString(AV74GXV3);
					// Empty lines are skipped entirely and add no newline to the HTML body.
					if ( StringUtil.StrCmp(AV45Linea, "") != 0 )
					{
						// Each line is passed by ref together with the key, value and type tables,
						// and the possibly changed line is then trimmed and added with a newline.
						new psusticlaves(context ).execute( ref  AV45Linea, ref  AV47Pal, ref  AV57Val, ref  AV44id) ;
						AV37cuerpoHTML = AV37cuerpoHTML + StringUtil.Trim( AV45Linea) + StringUtil.NewLine( );
						AssignAttri("", false, "AV37cuerpoHTML", AV37cuerpoHTML);
						GxWebStd.gx_hidden_field( context, "gxhash_vCUERPOHTML", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV37cuerpoHTML, "")), context));
					}
					AV74GXV3 = (int)(AV74GXV3+1);
				}
			}
			else
			{
				// Plain-text path: the license type description is fetched by A1300TLicId and
				// written in upper case in the text.
				GXt_char17 = AV63TipoLicencia;
				new pgettipolice(context ).execute(  A1300TLicId, out  GXt_char17) ;
				AV63TipoLicencia = GXt_char17;
				AV36cuerpo = "Estimado/a " + AV55SupNombre + "," + StringUtil.NewLine( );
				AssignAttri("", false, "AV36cuerpo", AV36cuerpo);
				GxWebStd.gx_hidden_field( context, "gxhash_vCUERPO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV36cuerpo, "")), context));
				// The employee name and company come from AV19sdtGlobal, and the dates come from
				// the current record.
				AV36cuerpo = AV36cuerpo + StringUtil.NewLine( ) + "El funcionario/a " + AV19sdtGlobal.gxTpr_Funnomape + " ha solicitado licencia de tipo " + StringUtil.Upper( AV63TipoLicencia) + " con comienzo el " + context.localUtil.DToC( A1302PLiFecInic, 2, "/");
				AssignAttri("", false, "AV36cuerpo", AV36cuerpo);
				GxWebStd.gx_hidden_field( context, "gxhash_vCUERPO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV36cuerpo, "")), context));
				AV36cuerpo = AV36cuerpo + " y finalizacion " + context.localUtil.DToC( A1303PLiFecFin, 2, "/") + ".";
				AssignAttri("", false, "AV36cuerpo", AV36cuerpo);
				GxWebStd.gx_hidden_field( context, "gxhash_vCUERPO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV36cuerpo, "")), context));
				AV36cuerpo = AV36cuerpo + StringUtil.NewLine( ) + "Reintegrandose el " + context.localUtil.DToC( A1304PLiFecRein, 2, "/") + "." + StringUtil.NewLine( );
				AssignAttri("", false, "AV36cuerpo", AV36cuerpo);
				GxWebStd.gx_hidden_field( context, "gxhash_vCUERPO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV36cuerpo, "")), context));
				// Only the employee's observations are included; the supervisor's observations are
				// not used here.
				AV36cuerpo = AV36cuerpo + StringUtil.NewLine( ) + "Observaciones: " + StringUtil.NewLine( ) + A1307PLiObsFun;
				AssignAttri("", false, "AV36cuerpo", AV36cuerpo);
				GxWebStd.gx_hidden_field( context, "gxhash_vCUERPO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV36cuerpo, "")), context));
				AV36cuerpo = AV36cuerpo + StringUtil.NewLine( ) + "Atentamente," + StringUtil.NewLine( ) + AV19sdtGlobal.gxTpr_Empresa;
				AssignAttri("", false, "AV36cuerpo", AV36cuerpo);
				GxWebStd.gx_hidden_field( context, "gxhash_vCUERPO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV36cuerpo, "")), context));
			}
			// In both paths, every "TIPLIC" in the HTML body is replaced with the trimmed,
			// upper-case license type.
			GXt_char17 = AV37cuerpoHTML;
			new pgettipolice(context ).execute(  A1300TLicId, out  GXt_char17) ;
			AV37cuerpoHTML = StringUtil.StringReplace( AV37cuerpoHTML, "TIPLIC", StringUtil.Trim( StringUtil.Upper( GXt_char17)));
			AssignAttri("", false, "AV37cuerpoHTML", AV37cuerpoHTML);
			GxWebStd.gx_hidden_field( context, "gxhash_vCUERPOHTML", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV37cuerpoHTML, "")), context));
			// Address, user and host are trimmed after loading, so padding in the stored values
			// does not reach the mail settings.
			AV38direccion = StringUtil.Trim( AV38direccion);
			AssignAttri("", false, "AV38direccion", AV38direccion);
			GxWebStd.gx_hidden_field( context, "gxhash_vDIRECCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV38direccion, "")), context));
			AV56usuario = StringUtil.Trim( AV56usuario);
			AV43host = StringUtil.Trim( AV43host);
			GXt_char17 = AV41FunEmail;
			// The recipient address is looked up with the same supervisor id used for the name.
			new getfunemail(context ).execute(  (int)(AV32SupId), out  GXt_char17) ;
			AV41FunEmail = GXt_char17;
			AssignAttri("", false, "AV41FunEmail", AV41FunEmail);
			GxWebStd.gx_hidden_field( context, "gxhash_vFUNEMAIL", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV41FunEmail, "")), context));
		}

		/// <summary>
		/// Fills seven parallel entries (indexes 0 to 6) in the key, value and type tables, which
		/// S122 then hands to psusticlaves for each template line.
		/// </summary>
		protected void S142( )
		{
			/* 'ENVIARMAIL2' Routine */
			returnInSub = false ;
			// Index i of AV47Pal, AV57Val and AV44id describes a single placeholder, so the three
			// tables must be filled together at the same index.
			AV47Pal[0] = "EMP";
			AV57Val[0] = AV19sdtGlobal.gxTpr_Empresa;
			// Every entry gets the same type code "I".
			AV44id[0] = "I";
			AV47Pal[1] = "NOMFUN";
			AV57Val[1] = AV19sdtGlobal.gxTpr_Funnomape;
			AV44id[1] = "I";
			AV47Pal[2] = "FCHINI";
			// The dates use the same "/" format as the audit text and the plain-text body.
			AV57Val[2] = context.localUtil.DToC( A1302PLiFecInic, 2, "/");
			AV44id[2] = "I";
			AV47Pal[3] = "FCHFIN";
			AV57Val[3] = context.localUtil.DToC( A1303PLiFecFin, 2, "/");
			AV44id[3] = "I";
			AV47Pal[4] = "FCHREIN";
			AV57Val[4] = context.localUtil.DToC( A1304PLiFecRein, 2, "/");
			AV44id[4] = "I";
			AV47Pal[5] = "OBSSOL";
			AV57Val[5] = A1307PLiObsFun;
			AV44id[5] = "I";
			// Relies on AV55SupNombre having been loaded in S122 before this routine was called.
			AV47Pal[6] = "SUPNOM";
			AV57Val[6] = AV55SupNombre;
			AV44id[6] = "I";
		}

	}
}
