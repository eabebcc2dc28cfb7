/*
 * Holds per-label tallies as a GeneXus user type: a long label code, a label name, and eleven
 * short counters, one per state named in the property names. Each public property reads or writes
 * one protected field, and each JsonPropertyName attribute fixes its key in System.Text.Json
 * output. The counters are independent fields. Nothing here keeps them consistent or derives one
 * from another, so filling and summing them is left to the caller.
 */
using System;
using System.Text.Json.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
	public class Sdtsdt_graf_etiqueta : GxUserType
	{
		/// <summary>
		/// Only the name needs a starting value; the long code and all eleven counters default to
		/// zero.
		/// </summary>
		public Sdtsdt_graf_etiqueta( IGxContext context ) : base(context)
		{
			gxTv_Sdtsdt_graf_etiqueta_Nombreetiqueta = "";
		}

		/// <summary>
		/// The code is long, while every counter below is short.
		/// </summary>
		[JsonPropertyName("CodigoEtiqueta")]
		public long gxTpr_Codigoetiqueta
		{
			get {
				return gxTv_Sdtsdt_graf_etiqueta_Codigoetiqueta ;
			}
			set {
				gxTv_Sdtsdt_graf_etiqueta_Codigoetiqueta = value;
			}
		}

		[JsonPropertyName("NombreEtiqueta")]
		public string gxTpr_Nombreetiqueta
		{
			get {
				return gxTv_Sdtsdt_graf_etiqueta_Nombreetiqueta ;
			}
			set {
				gxTv_Sdtsdt_graf_etiqueta_Nombreetiqueta = value;
			}
		}

		/// <summary>
		/// Each counter is a short with a maximum of 32767. In C#'s default unchecked context,
		/// adding one to 32767 wraps to -32768 instead of failing.
		/// </summary>
		[JsonPropertyName("NroContadorIdeaConcepto")]
		public short gxTpr_Nrocontadorideaconcepto
		{
			get {
				return gxTv_Sdtsdt_graf_etiqueta_Nrocontadorideaconcepto ;
			}
			set {
				gxTv_Sdtsdt_graf_etiqueta_Nrocontadorideaconcepto = value;
			}
		}

		[JsonPropertyName("NroContadorAnalisis")]
		public short gxTpr_Nrocontadoranalisis
		{
			get {
				return gxTv_Sdtsdt_graf_etiqueta_Nrocontadoranalisis ;
			}
			set {
				gxTv_Sdtsdt_graf_etiqueta_Nrocontadoranalisis = value;
			}
		}

		[JsonPropertyName("NroContadorPendienteSentinel")]
		public short gxTpr_Nrocontadorpendientesentinel
		{
			get {
				return gxTv_Sdtsdt_graf_etiqueta_Nrocontadorpendientesentinel ;
			}
			set {
				gxTv_Sdtsdt_graf_etiqueta_Nrocontadorpendientesentinel = value;
			}
		}

		[JsonPropertyName("NroContadorPendienteProveedor")]
		public short gxTpr_Nrocontadorpendienteproveedor
		{
			get {
				return gxTv_Sdtsdt_graf_etiqueta_Nrocontadorpendienteproveedor ;
			}
			set {
				gxTv_Sdtsdt_graf_etiqueta_Nrocontadorpendienteproveedor = value;
			}
		}

		[JsonPropertyName("NroContadorProgramado")]
		public short gxTpr_Nrocontadorprogramado
		{
			get {
				return gxTv_Sdtsdt_graf_etiqueta_Nrocontadorprogramado ;
			}
			set {
				gxTv_Sdtsdt_graf_etiqueta_Nrocontadorprogramado = value;
			}
		}

		[JsonPropertyName("NroContadorImplementacion")]
		public short gxTpr_Nrocontadorimplementacion
		{
			get {
				return gxTv_Sdtsdt_graf_etiqueta_Nrocontadorimplementacion ;
			}
			set {
				gxTv_Sdtsdt_graf_etiqueta_Nrocontadorimplementacion = value;
			}
		}

		[JsonPropertyName("NroContadorPruebas")]
		public short gxTpr_Nrocontadorpruebas
		{
			get {
				return gxTv_Sdtsdt_graf_etiqueta_Nrocontadorpruebas ;
			}
			set {
				gxTv_Sdtsdt_graf_etiqueta_Nrocontadorpruebas = value;
			}
		}

		[JsonPropertyName("NroContadorLevantamientoObservaciones")]
		public short gxTpr_Nrocontadorlevantamientoobservaciones
		{
			get {
				return gxTv_Sdtsdt_graf_etiqueta_Nrocontadorlevantamientoobservaciones ;
			}
			set {
				gxTv_Sdtsdt_graf_etiqueta_Nrocontadorlevantamientoobservaciones = value;
			}
		}

		[JsonPropertyName("NroContadorStandby")]
		public short gxTpr_Nrocontadorstandby
		{
			get {
				return gxTv_Sdtsdt_graf_etiqueta_Nrocontadorstandby ;
			}
			set {
				gxTv_Sdtsdt_graf_etiqueta_Nrocontadorstandby = value;
			}
		}

		[JsonPropertyName("NroContadorFinalizados")]
		public short gxTpr_Nrocontadorfinalizados
		{
			get {
				return gxTv_Sdtsdt_graf_etiqueta_Nrocontadorfinalizados ;
			}
			set {
				gxTv_Sdtsdt_graf_etiqueta_Nrocontadorfinalizados = value;
			}
		}

		/// <summary>
		/// Its JSON key is ContadorCancelado, without the Nro prefix the other ten counters carry.
		/// Consumers must read it under exactly this spelling.
		/// </summary>
		[JsonPropertyName("ContadorCancelado")]
		public short gxTpr_Contadorcancelado
		{
			get {
				return gxTv_Sdtsdt_graf_etiqueta_Contadorcancelado ;
			}
			set {
				gxTv_Sdtsdt_graf_etiqueta_Contadorcancelado = value;
			}
		}

		/// <summary>
		/// The class keeps no total. Adding the counters promotes them to int, so eleven counters
		/// at 32767 sum to 360437, which fits an int but not a short.
		/// </summary>
		protected long gxTv_Sdtsdt_graf_etiqueta_Codigoetiqueta ;
		protected string gxTv_Sdtsdt_graf_etiqueta_Nombreetiqueta ;
		protected short gxTv_Sdtsdt_graf_etiqueta_Nrocontadorideaconcepto ;
		protected short gxTv_Sdtsdt_graf_etiqueta_Nrocontadoranalisis ;
		protected short gxTv_Sdtsdt_graf_etiqueta_Nrocontadorpendientesentinel ;
		protected short gxTv_Sdtsdt_graf_etiqueta_Nrocontadorpendienteproveedor ;
		protected short gxTv_Sdtsdt_graf_etiqueta_Nrocontadorprogramado ;
		protected short gxTv_Sdtsdt_graf_etiqueta_Nrocontadorimplementacion ;
		protected short gxTv_Sdtsdt_graf_etiqueta_Nrocontadorpruebas ;
		protected short gxTv_Sdtsdt_graf_etiqueta_Nrocontadorlevantamientoobservaciones ;
		protected short gxTv_Sdtsdt_graf_etiqueta_Nrocontadorstandby ;
		protected short gxTv_Sdtsdt_graf_etiqueta_Nrocontadorfinalizados ;
		protected short gxTv_Sdtsdt_graf_etiqueta_Contadorcancelado ;
	}

}
