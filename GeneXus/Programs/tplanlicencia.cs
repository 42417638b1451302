/*
 * Drives a license-plan form: when it opens, it prepares the page, and after each saved record it
 * writes an audit entry, may send notices, and may show a warning. webExecute reads the mode and
 * the supervise flag from the query, and E113I2 then fills the license-type combo, reads several
 * settings by key, hides controls and creates a per-request log file. After a save, E123I2 builds
 * an audit text (S112 adds the field values to it), calls paudit2, and in insert mode mails each
 * supervisor that is allowed notices. It logs each send result to the file made at startup and
 * counts sent and failed messages.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Data;
using GeneXus.Http.Server;
using GeneXus.Encryption;
using System;
using System.Web.UI;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.WebControls;
using GeneXus.Security;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml.Serialization;
using GeneXus.Programs;
namespace GeneXus.Programs
{
	public partial class tplanlicencia : GXDataArea, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Startup handler run by webExecute once Gx_mode and AV23supervisa are set. Variables
		/// changed here are pushed to the page with AssignAttri. Where a hidden gxhash_ field
		/// exists, a new signed token of the formatted value is written after the change, so the
		/// token matches the value the page holds.
		/// </summary>
		protected void E113I2( )
		{
			returnInSub = false;
			new get_sdtglobal(context ).execute( out  AV19sdtGlobal) ;
			AV15msgError = "";
			AssignAttri("", false, "AV15msgError", AV15msgError);
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
			{
				// The modification date has no meaning for a new record, so it is hidden in INS
				// mode only; in every other mode it stays visible, because initialize set it to 1.
				edtPLiFecModi_Visible = 0;
				AssignProp("", false, edtPLiFecModi_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtPLiFecModi_Visible), 5, 0), true);
			}
			// The license types offered depend on both the mode and the supervise flag. The combo
			// is cleared first, so an empty collection leaves it with no items at all.
			new cargatiplic(context ).execute(  Gx_mode,  AV23supervisa, out  AV21SdtTipLicencia) ;
			cmbTLicId.removeAllItems();
			AV68GXV1 = 1;
			AssignAttri("", false, "AV68GXV1", StringUtil.LTrimStr( (decimal)(AV68GXV1), 8, 0));
			// The collection is 1-based: with Count = 3, Item(1), Item(2) and Item(3) are added
			// and the loop stops when AV68GXV1 reaches 4.
			while ( AV68GXV1 <= AV21SdtTipLicencia.Count )
			{
				AV22SdtTipLicenciaItem = ((SdtSDTTipLicencia_SDTTipLicenciaItem)AV21SdtTipLicencia.Item(AV68GXV1));
				cmbTLicId.addItem(AV22SdtTipLicenciaItem.gxTpr_Tlicid, AV22SdtTipLicenciaItem.gxTpr_Tlicdes, 0);
				AV68GXV1 = (int)(AV68GXV1+1);
				AssignAttri("", false, "AV68GXV1", StringUtil.LTrimStr( (decimal)(AV68GXV1), 8, 0));
			}
			// The date is reset before the lookup and passed by reference, so pparlf receives
			// MinValue rather than a value left from earlier.
			AV24FecAnioHabilitadoAg = DateTime.MinValue;
			AssignAttri("", false, "AV24FecAnioHabilitadoAg", context.localUtil.Format(AV24FecAnioHabilitadoAg, "99/99/99"));
			GXt_char1 = "PLANLICEN";
			GXt_char2 = "ANIOHABAG";
			GXt_int3 = 0;
			new pparlf(context ).execute( ref  GXt_char1, ref  GXt_char2, ref  GXt_int3, ref  AV24FecAnioHabilitadoAg) ;
			AssignAttri("", false, "AV24FecAnioHabilitadoAg", context.localUtil.Format(AV24FecAnioHabilitadoAg, "99/99/99"));
			// Preset to 1 and passed by reference, so it stays 1 unless pparln40 changes it. The
			// GXt_ temporaries are reassigned before every call, so it does not matter that char1
			// and char2 switch roles here.
			AV28puedeModificarSolicitud = 1;
			AssignAttri("", false, "AV28puedeModificarSolicitud", StringUtil.LTrimStr( (decimal)(AV28puedeModificarSolicitud), 4, 0));
			GXt_char2 = "PLANLICEN";
			GXt_char1 = "MODSOLICIT";
			GXt_int3 = 0;
			new pparln40(context ).execute( ref  GXt_char2, ref  GXt_char1, ref  GXt_int3, ref  AV28puedeModificarSolicitud) ;
			AssignAttri("", false, "AV28puedeModificarSolicitud", StringUtil.LTrimStr( (decimal)(AV28puedeModificarSolicitud), 4, 0));
			// A supervisor's entry starts with state "N"; anyone else starts with "SO".
			if ( StringUtil.StrCmp(AV23supervisa, "S") == 0 )
			{
				AV25PLiEstadoDefault = "N";
				AssignAttri("", false, "AV25PLiEstadoDefault", AV25PLiEstadoDefault);
			}
			else
			{
				AV25PLiEstadoDefault = "SO";
				AssignAttri("", false, "AV25PLiEstadoDefault", AV25PLiEstadoDefault);
			}
			GX_FocusControl = edtPLiFecInic_Internalname;
			AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
			context.DoAjaxSetFocus(GX_FocusControl);
			GXt_char2 = "PLANLICEN";
			GXt_char1 = "FunAId";
			GXt_int3 = 0;
			// FunAId is read under the same PLANLICEN group and later passed to the supervisor
			// lookup and the notification check, so it must be loaded before E123I2 runs.
			new pparln40(context ).execute( ref  GXt_char2, ref  GXt_char1, ref  GXt_int3, ref  AV31FunAId) ;
			AssignAttri("", false, "AV31FunAId", StringUtil.LTrimStr( (decimal)(AV31FunAId), 4, 0));
			GxWebStd.gx_hidden_field( context, "gxhash_vFUNAID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV31FunAId), "ZZZ9"), context));
			GXt_char4 = "GENTEAG";
			GXt_char5 = "NOTILICE";
			GXt_int6 = 0;
			// E123I2 mails supervisors only when this value equals 1.
			new pparln40(context ).execute( ref  GXt_char4, ref  GXt_char5, ref  GXt_int6, ref  AV42HabilitaCorreo) ;
			AssignAttri("", false, "AV42HabilitaCorreo", StringUtil.Str( (decimal)(AV42HabilitaCorreo), 1, 0));
			GxWebStd.gx_hidden_field( context, "gxhash_vHABILITACORREO", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV42HabilitaCorreo), "9"), context));
			new leegenteini(context ).execute(  "ocultafechareintegro", out  AV66OcultaFechaReintegro, out  AV30RetN) ;
			AssignAttri("", false, "AV66OcultaFechaReintegro", AV66OcultaFechaReintegro);
			AssignAttri("", false, "AV30RetN", StringUtil.LTrimStr( (decimal)(AV30RetN), 2, 0));
			// Only the exact value "S" hides the reintegro label, its day field and the date
			// field; any other value leaves all three visible.
			if ( StringUtil.StrCmp(AV66OcultaFechaReintegro, "S") == 0 )
			{
				lblTextblock7_Visible = 0;
				AssignProp("", false, lblTextblock7_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(lblTextblock7_Visible), 5, 0), true);
				edtavDiafecreintegro_Visible = 0;
				AssignProp("", false, edtavDiafecreintegro_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavDiafecreintegro_Visible), 5, 0), true);
				edtPLiFecRein_Visible = 0;
				AssignProp("", false, edtPLiFecRein_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtPLiFecRein_Visible), 5, 0), true);
			}
			// The log file name is made unique per request. For an idunico result of X1, the path
			// is PublicTempStorage\AGNotificacionesLogX1.txt. vcreatxt takes the path by
			// reference, so the token is signed again afterwards in case the path changed.
			GXt_char5 = AV61ArchivoDetalleEnvio;
			new idunico(context ).execute(  out  GXt_char5) ;
			AV61ArchivoDetalleEnvio = "PublicTempStorage\\AGNotificacionesLog" + GXt_char5 + ".txt";
			AssignAttri("", false, "AV61ArchivoDetalleEnvio", AV61ArchivoDetalleEnvio);
			GxWebStd.gx_hidden_field( context, "gxhash_vARCHIVODETALLEENVIO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV61ArchivoDetalleEnvio, "")), context));
			new vcreatxt(context ).execute( ref  AV61ArchivoDetalleEnvio) ;
			AssignAttri("", false, "AV61ArchivoDetalleEnvio", AV61ArchivoDetalleEnvio);
			GxWebStd.gx_hidden_field( context, "gxhash_vARCHIVODETALLEENVIO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV61ArchivoDetalleEnvio, "")), context));
		}

		/// <summary>
		/// Post-save handler. After any subroutine call, a true returnInSub ends the handler at
		/// once, which skips the audit call, the mail loop, the date warning and the final push of
		/// AV19sdtGlobal to the page.
		/// </summary>
		protected void E123I2( )
		{
			/* After Trn Routine */
			returnInSub = false;
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
			{
				// Insert mode starts a new audit text from the employee id and name; S112 then
				// appends the record's non-empty fields before paudit2 is called.
				AV16AudDescripcion = "Agrega licencia al funcionario " + StringUtil.Trim( StringUtil.Str( (decimal)(A81FunId), 10, 0)) + " - " + A84FunApeNom;
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
				S112 ();
				if ( returnInSub )
				{
					returnInSub = true;
					if (true) return;
				}
				// Audit code 14 and the user's FunId are passed by reference through temporaries.
				// The FunId is copied back, because paudit2 may change it.
				GXt_int6 = 14;
				GXt_int7 = AV19sdtGlobal.gxTpr_Funid;
				new paudit2(context ).execute( ref  GXt_int6, ref  GXt_int7, ref  AV16AudDescripcion) ;
				AV19sdtGlobal.gxTpr_Funid = GXt_int7;
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
				// Notices go only to supervisors found for the user and FunAId, and each one must
				// also pass checkpermitenotificaciones. A supervisor who fails that check gets no
				// log line and is left out of both counters.
				if ( AV42HabilitaCorreo == 1 )
				{
					GXt_char5 = AV53SupA;
					new getsupafunc(context ).execute(  AV19sdtGlobal.gxTpr_Funid,  AV31FunAId, out  GXt_char5) ;
					AV53SupA = GXt_char5;
					GXt_objcol_int8 = AV54Supervisores;
					new getsupfunid(context ).execute(  AV53SupA,  AV31FunAId, out  GXt_objcol_int8) ;
					AV54Supervisores = GXt_objcol_int8;
					AV69GXV2 = 1;
					while ( AV69GXV2 <= AV54Supervisores.Count )
					{
						AV32SupId = AV54Supervisores.GetNumeric(AV69GXV2);
						AssignAttri("", false, "AV32SupId", StringUtil.LTrimStr( (decimal)(AV32SupId), 10, 0));
						GxWebStd.gx_hidden_field( context, "gxhash_vSUPID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV32SupId), "ZZZZZZZZZ9"), context));
						GXt_boolean9 = AV64PermiteNotif;
						new checkpermitenotificaciones(context ).execute( (int)(AV32SupId),  AV31FunAId,  AV53SupA, out  GXt_boolean9) ;
						AV64PermiteNotif = GXt_boolean9;
						if ( AV64PermiteNotif )
						{
							// S122 runs for each permitted supervisor before AV41FunEmail is
							// tested, so the address and the mail settings are those left by S122
							// for that supervisor.
							S122 ();
							if ( returnInSub )
							{
								returnInSub = true;
								if (true) return;
							}
							if ( StringUtil.StrCmp(AV41FunEmail, "") != 0 )
							{
								AV60FechaHora = DateTimeUtil.Now( context);
								GXt_int10 = AV62error;
								// The send result arrives as a long and is cast to short. An error
								// code outside the short range would wrap, and 0 alone counts as
								// success.
								new enviarcorreo(context ).executeSubmit(  AV41FunEmail,  AV38direccion,  AV56usuario,  AV49pwd,  AV43host,  AV35autentica,  AV34asunto,  AV36cuerpo,  AV37cuerpoHTML,  AV48PuertoSMTP,  AV52SSL_TLS, out  GXt_int10) ;
								AV62error = (short)(GXt_int10);
								if ( AV62error == 0 )
								{
									Gx_msg = StringUtil.Trim( AV41FunEmail) + " - enviado " + context.localUtil.Format( AV60FechaHora, "99/99/99 99:99");
									new vgrabatxt(context ).execute(  AV61ArchivoDetalleEnvio,  Gx_msg) ;
									// The counters are decimals and are pushed with two decimals,
									// so three sends show as 3.00.
									AV71Mensajesenviados = (decimal)(AV71Mensajesenviados+1);
									AssignAttri("", false, "AV71Mensajesenviados", StringUtil.LTrimStr( AV71Mensajesenviados, 10, 2));
									GxWebStd.gx_hidden_field( context, "gxhash_vMENSAJESENVIADOS", GetSecureSignedToken( "", context.localUtil.Format( AV71Mensajesenviados, "9999999.99"), context));
								}
								else
								{
									Gx_msg = StringUtil.Trim( AV41FunEmail) + " - error al enviar: " + StringUtil.Str( (decimal)(AV62error), 4, 0) + " " + context.localUtil.Format( AV60FechaHora, "99/99/99 99:99");
									new vgrabatxt(context ).execute(  AV61ArchivoDetalleEnvio,  Gx_msg) ;
									AV72Mensajesnoenviados = (decimal)(AV72Mensajesnoenviados+1);
									AssignAttri("", false, "AV72Mensajesnoenviados", StringUtil.LTrimStr( AV72Mensajesnoenviados, 10, 2));
									GxWebStd.gx_hidden_field( context, "gxhash_vMENSAJESNOENVIADOS", GetSecureSignedToken( "", context.localUtil.Format( AV72Mensajesnoenviados, "9999999.99"), context));
								}
							}
							else
							{
								// A blank address is logged without naming the supervisor and is
								// counted as not sent; no send is attempted.
								Gx_msg = "Correo no enviado por no tener correo";
								new vgrabatxt(context ).execute(  AV61ArchivoDetalleEnvio,  Gx_msg) ;
								AV72Mensajesnoenviados = (decimal)(AV72Mensajesnoenviados+1);
								AssignAttri("", false, "AV72Mensajesnoenviados", StringUtil.LTrimStr( AV72Mensajesnoenviados, 10, 2));
								GxWebStd.gx_hidden_field( context, "gxhash_vMENSAJESNOENVIADOS", GetSecureSignedToken( "", context.localUtil.Format( AV72Mensajesnoenviados, "9999999.99"), context));
							}
						}
						AV69GXV2 = (int)(AV69GXV2+1);
					}
				}
			}
			else
			{
				if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
				{
					// Update mode does not reset AV16AudDescripcion here. The text passed to
					// paudit2 is whatever S132 leaves in it.
					S132 ();
					if ( returnInSub )
					{
						returnInSub = true;
						if (true) return;
					}
					GXt_int6 = 14;
					GXt_int7 = AV19sdtGlobal.gxTpr_Funid;
					new paudit2(context ).execute( ref  GXt_int6, ref  GXt_int7, ref  AV16AudDescripcion) ;
					AV19sdtGlobal.gxTpr_Funid = GXt_int7;
					AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
					GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
				}
			}
			// The check runs in every mode, unset dates (MinValue) excepted. Times are cut off
			// before comparing, so a start date of today at any hour shows the warning; tomorrow
			// does not.
			if ( ! (DateTime.MinValue==A1302PLiFecInic) && ( DateTimeUtil.ResetTime( A1302PLiFecInic) <= DateTimeUtil.ResetTime( DateTimeUtil.ServerDate( context, pr_default)) ) )
			{
				AV65WebSession.Set("ShowMsgHab", "S");
				// If there is no session cookie, one is created that holds the encryption key
				// encrypted with the server key. Decrypting it gives GXKey, which encrypts the
				// popup URL.
				if ( string.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
				{
					gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", (int)(context.GetHttpSecure( )));
				}
				GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
				// The popup parameters are the page name plus two URL-encoded texts. A 6-character
				// checksum of that string is appended before the whole string is encrypted with
				// GXKey.
				GXEncryptionTmp = "showmsg.aspx" + UrlEncode(StringUtil.RTrim("Aviso: La fecha inicio es anterior a la de hoy")) + "," + UrlEncode(StringUtil.RTrim("Plan de licencias"));
				context.PopUp(formatLink("showmsg.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+Crypto.CheckSum( GXEncryptionTmp, 6), GXKey), new Object[] {});
			}
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV19sdtGlobal", AV19sdtGlobal);
		}

		/// <summary>
		/// Appends ", name = value" pieces to AV16AudDescripcion. The license type is always added;
		/// the other fields are added only when set. Days are skipped at 0, dates at MinValue, and
		/// text fields when they are empty after right-trimming.
		/// </summary>
		protected void S112( )
		{
			/* 'CONCATENA' Routine */
			returnInSub = false;
			AV16AudDescripcion = AV16AudDescripcion + ", Tipo de licencia = " + StringUtil.Trim( A1309TLicDes);
			AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
			GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			if ( ! (0==A1301PLiDias) )
			{
				// The day count is formatted with StringUtil.Str at width 6 with no decimals. With
				// type Anual and 10 days, the text gains ", Tipo de licencia = Anual, Días = "
				// followed by the formatted 10.
				AV16AudDescripcion = AV16AudDescripcion + ", Días = " + StringUtil.Str( (decimal)(A1301PLiDias), 6, 0);
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
			if ( ! (DateTime.MinValue==A1302PLiFecInic) )
			{
				// DToC formats each date with '/' as the separator.
				AV16AudDescripcion = AV16AudDescripcion + ", Fecha inicio = " + context.localUtil.DToC( A1302PLiFecInic, 2, "/");
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
			if ( ! (DateTime.MinValue==A1303PLiFecFin) )
			{
				AV16AudDescripcion = AV16AudDescripcion + ", Fecha fin = " + context.localUtil.DToC( A1303PLiFecFin, 2, "/");
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
			if ( ! (DateTime.MinValue==A1304PLiFecRein) )
			{
				AV16AudDescripcion = AV16AudDescripcion + ", Fecha reintegro = " + context.localUtil.DToC( A1304PLiFecRein, 2, "/");
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A1305PLiEstado)) )
			{
				AV16AudDescripcion = AV16AudDescripcion + ", Estado = " + A1305PLiEstado;
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A1306PLiAceptad)) )
			{
				AV16AudDescripcion = AV16AudDescripcion + ", Aceptada = " + A1306PLiAceptad;
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A1307PLiObsFun)) )
			{
				AV16AudDescripcion = AV16AudDescripcion + ", Obs. func. = " + A1307PLiObsFun;
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A1308PLiObsSupe)) )
			{
				AV16AudDescripcion = AV16AudDescripcion + ", Obs. super. = " + A1308PLiObsSupe;
				AssignAttri("", false, "AV16AudDescripcion", AV16AudDescripcion);
				GxWebStd.gx_hidden_field( context, "gxhash_vAUDDESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV16AudDescripcion, "")), context));
			}
		}

		/// <summary>
		/// Builds the form with the context it already has and sets every field to its default.
		/// </summary>
		public tplanlicencia( )
		{
			initialize();
		}

		public tplanlicencia( GxContext context )
		{
			// context must be set before initialize, because initialize calls context.GetSession()
			// and passes context to both data store providers.
			this.context = context;
			initialize();
		}

		/// <summary>
		/// Opens the form: the query holds the mode and whether the user supervises, e.g. "INS,N".
		/// </summary>
		public override void webExecute( )
		{
			// The two query values are read in order: mode first, supervise flag second. E113I2
			// relies on both, for the INS check, the license-type load and the default state.
			Gx_mode = GetNextPar( );
			AV23supervisa = GetNextPar( );
			E113I2 ();
		}

		/// <summary>
		/// Sets strings to empty, dates to MinValue and collections to new instances, so later
		/// concatenations and comparisons never meet null.
		/// </summary>
		public void initialize( )
		{
			Gx_mode = "";
			A1305PLiEstado = "";
			AV23supervisa = "";
			GXKey = "";
			GX_FocusControl = "";
			A1306PLiAceptad = "";
			A84FunApeNom = "";
			A1307PLiObsFun = "";
			A1308PLiObsSupe = "";
			AV25PLiEstadoDefault = "";
			AV15msgError = "";
			A1309TLicDes = "";
			AV66OcultaFechaReintegro = "";
			AV61ArchivoDetalleEnvio = "";
			AV16AudDescripcion = "";
			AV53SupA = "";
			AV41FunEmail = "";
			AV38direccion = "";
			AV56usuario = "";
			AV49pwd = "";
			AV43host = "";
			AV34asunto = "";
			AV36cuerpo = "";
			AV37cuerpoHTML = "";
			Gx_msg = "";
			GXEncryptionTmp = "";
			GXt_char5 = "";
			GXt_char4 = "";
			GXt_char2 = "";
			GXt_char1 = "";
			GXt_char11 = "";
			GXt_char12 = "";
			GXt_char14 = "";
			GXt_char15 = "";
			GXt_char17 = "";
			A1300TLicId = "";
			O1309TLicDes = "";
			O1305PLiEstado = "";
			O1306PLiAceptad = "";
			O1307PLiObsFun = "";
			O1308PLiObsSupe = "";
			AV33archBinario = "";
			AV39extBin = "";
			AV45Linea = "";
			AV50pwd1 = "";
			AV55SupNombre = "";
			AV63TipoLicencia = "";
			AV73Archivobinario = "";
			AV60FechaHora = DateTime.MinValue;
			A1302PLiFecInic = DateTime.MinValue;
			A1303PLiFecFin = DateTime.MinValue;
			A1304PLiFecRein = DateTime.MinValue;
			O1302PLiFecInic = DateTime.MinValue;
			O1303PLiFecFin = DateTime.MinValue;
			O1304PLiFecRein = DateTime.MinValue;
			AV24FecAnioHabilitadoAg = DateTime.MinValue;
			edtPLiFecInic_Internalname = "PLIFECINIC";
			edtPLiFecModi_Internalname = "PLIFECMODI";
			edtPLiFecRein_Internalname = "PLIFECREIN";
			lblTextblock7_Internalname = "TEXTBLOCK7";
			edtavDiafecreintegro_Internalname = "vDIAFECREINTEGRO";
			// Every control that E113I2 may hide starts visible (1); E113I2 only ever sets them to
			// 0.
			edtPLiFecModi_Visible = 1;
			edtPLiFecRein_Visible = 1;
			lblTextblock7_Visible = 1;
			edtavDiafecreintegro_Visible = 1;
			cmbTLicId = new GXCombobox();
			cmbTLicId.Name = "TLICID";
			AV19sdtGlobal = new SdtsdtGlobal();
			AV21SdtTipLicencia = new GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem>();
			AV22SdtTipLicenciaItem = new SdtSDTTipLicencia_SDTTipLicenciaItem();
			AV54Supervisores = new GxSimpleCollection<long>();
			GXt_objcol_int8 = new GxSimpleCollection<long>();
			AV65WebSession = context.GetSession();
			AV40file = new GxFile();
			AV46Lineas = new GxSimpleCollection<string>();
			// The three 7-slot arrays are filled with empty strings so that no slot starts null.
			AV47Pal = new string[7];
			AV57Val = new string[7];
			AV44id = new string[7];
			for ( int i = 0 ; i < 7 ; i++ )
			{
				AV47Pal[i] = "";
				AV57Val[i] = "";
				AV44id[i] = "";
			}
			// Both providers are built on the shared context with empty parameter arrays.
			// pr_default is also used by E123I2 to read the server date.
			pr_default = new DataStoreProvider(context, new GeneXus.Programs.tplanlicencia__master(),
				new Object[][] {
				}
			);
			pr_tellavio_master = new DataStoreProvider(context, new GeneXus.Programs.tplanlicencia__tellavio_master(),
				new Object[][] {
				}
			);
		}

		/// <summary>
		/// Read in E113I2 and passed to getsupafunc, getsupfunid and checkpermitenotificaciones.
		/// </summary>
		private short AV31FunAId ;
		private short AV28puedeModificarSolicitud ;
		private short AV30RetN ;
		private short AV42HabilitaCorreo ;
		private short AV35autentica ;
		private short AV48PuertoSMTP ;
		private short AV52SSL_TLS ;
		/// <summary>
		/// Narrowed copy of the long result from enviarcorreo; only 0 is logged as sent.
		/// </summary>
		private short AV62error ;
		private short gxcookieaux ;
		private short GXt_int6 ;
		private short GXt_int3 ;
		private short GXt_int13 ;
		private short GXt_int16 ;
		private short AV51ret ;
		private int A81FunId ;
		private int A1301PLiDias ;
		private int lblTextblock7_Visible ;
		private int edtavDiafecreintegro_Visible ;
		private int edtPLiFecRein_Visible ;
		private int edtPLiFecModi_Visible ;
		private int AV68GXV1 ;
		private int AV69GXV2 ;
		private int GXt_int7 ;
		private int O1301PLiDias ;
		private int AV74GXV3 ;
		private long AV32SupId ;
		private long GXt_int10 ;
		/// <summary>
		/// Counters for notices logged as sent and as not sent. They are never reset in the shown
		/// code.
		/// </summary>
		private decimal AV71Mensajesenviados ;
		private decimal AV72Mensajesnoenviados ;
		private string Gx_mode ;
		private string A1305PLiEstado ;
		private string AV23supervisa ;
		private string GXKey ;
		private string GX_FocusControl ;
		private string A1306PLiAceptad ;
		private string A84FunApeNom ;
		private string edtPLiFecInic_Internalname ;
		private string lblTextblock7_Internalname ;
		private string edtavDiafecreintegro_Internalname ;
		private string edtPLiFecRein_Internalname ;
		private string A1307PLiObsFun ;
		private string A1308PLiObsSupe ;
		private string edtPLiFecModi_Internalname ;
		private string AV25PLiEstadoDefault ;
		private string AV15msgError ;
		private string A1309TLicDes ;
		private string AV66OcultaFechaReintegro ;
		private string AV61ArchivoDetalleEnvio ;
		private string AV16AudDescripcion ;
		private string AV53SupA ;
		private string AV41FunEmail ;
		private string AV38direccion ;
		private string AV56usuario ;
		private string AV49pwd ;
		private string AV43host ;
		private string AV34asunto ;
		private string AV36cuerpo ;
		private string AV37cuerpoHTML ;
		private string Gx_msg ;
		private string GXEncryptionTmp ;
		private string GXt_char5 ;
		private string GXt_char4 ;
		private string GXt_char2 ;
		private string GXt_char1 ;
		private string GXt_char11 ;
		private string GXt_char12 ;
		private string GXt_char14 ;
		private string GXt_char15 ;
		private string GXt_char17 ;
		private string A1300TLicId ;
		private string O1309TLicDes ;
		private string O1305PLiEstado ;
		private string O1306PLiAceptad ;
		private string O1307PLiObsFun ;
		private string O1308PLiObsSupe ;
		private string AV33archBinario ;
		private string AV39extBin ;
		private string AV45Linea ;
		private string AV50pwd1 ;
		private string AV55SupNombre ;
		private string AV63TipoLicencia ;
		private string AV73Archivobinario ;
		private string[] AV47Pal ;
		private string[] AV57Val ;
		private string[] AV44id ;
		private DateTime AV60FechaHora ;
		private DateTime A1302PLiFecInic ;
		private DateTime A1303PLiFecFin ;
		private DateTime A1304PLiFecRein ;
		private DateTime AV24FecAnioHabilitadoAg ;
		private DateTime O1302PLiFecInic ;
		private DateTime O1303PLiFecFin ;
		private DateTime O1304PLiFecRein ;
		/// <summary>
		/// Set to false when a routine starts; if it is true after a subroutine returns, the caller
		/// returns as well.
		/// </summary>
		private bool returnInSub ;
		private bool AV64PermiteNotif ;
		private bool GXt_boolean9 ;
		/// <summary>
		/// Supervisor ids from getsupfunid. They are read with GetNumeric from index 1 up to Count.
		/// </summary>
		private GxSimpleCollection<long> AV54Supervisores ;
		private GxSimpleCollection<long> GXt_objcol_int8 ;
		private GXCombobox cmbTLicId ;
		private IDataStoreProvider pr_default ;
		private IDataStoreProvider pr_tellavio_master ;
		private GxFile AV40file ;
		private GxSimpleCollection<string> AV46Lineas ;
		private IGxSession AV65WebSession ;
		private GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem> AV21SdtTipLicencia ;
		private SdtsdtGlobal AV19sdtGlobal ;
		private SdtSDTTipLicencia_SDTTipLicenciaItem AV22SdtTipLicenciaItem ;
	}

}
