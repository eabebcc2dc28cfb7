/*
 * Holds one label's value inside a division, and is the element type of ValorDivisoriaItem's
 * Etiqueta collection. It keeps a long label code, a short order and the value as text, each
 * behind a property with its JSON key.
 */
using System;
using System.Text.Json.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
	public class Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem : GxUserType
	{
		public Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem( IGxContext context ) : base(context)
		{
			gxTv_Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem_Valor = "";
		}

		/// <summary>
		/// Long, the same type as CodigoEtiqueta in Sdtsdt_dato_grafico_EtiquetaItem.
		/// </summary>
		[JsonPropertyName("CodigoEtiqueta")]
		public long gxTpr_Codigoetiqueta
		{
			get {
				return gxTv_Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem_Codigoetiqueta ;
			}
			set {
				gxTv_Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem_Codigoetiqueta = value;
			}
		}

		[JsonPropertyName("Orden")]
		public short gxTpr_Orden
		{
			get {
				return gxTv_Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem_Orden ;
			}
			set {
				gxTv_Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem_Orden = value;
			}
		}

		/// <summary>
		/// The value is stored as a string, not a number, so any numeric formatting is done by
		/// whoever fills it. It starts as "".
		/// </summary>
		[JsonPropertyName("Valor")]
		public string gxTpr_Valor
		{
			get {
				return gxTv_Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem_Valor ;
			}
			set {
				gxTv_Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem_Valor = value;
			}
		}

		protected long gxTv_Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem_Codigoetiqueta ;
		protected short gxTv_Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem_Orden ;
		protected string gxTv_Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem_Valor ;
	}

}
