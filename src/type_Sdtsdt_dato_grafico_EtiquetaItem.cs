/*
 * Describes one chart label, and is the element type of Sdtsdt_dato_grafico's Etiqueta collection.
 * It has a long code, a name, a short order and a color, each a property over its own protected
 * field, serialized under the key that JsonPropertyName gives. Name and color start empty, while
 * the code and order start at zero.
 */
using System;
using System.Text.Json.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
	public class Sdtsdt_dato_grafico_EtiquetaItem : GxUserType
	{
		public Sdtsdt_dato_grafico_EtiquetaItem( IGxContext context ) : base(context)
		{
			gxTv_Sdtsdt_dato_grafico_EtiquetaItem_Nombreetiqueta = "";
			gxTv_Sdtsdt_dato_grafico_EtiquetaItem_Color = "";
		}

		/// <summary>
		/// The label code is long, wider than the short division code, so it can hold values above
		/// 32767.
		/// </summary>
		[JsonPropertyName("CodigoEtiqueta")]
		public long gxTpr_Codigoetiqueta
		{
			get {
				return gxTv_Sdtsdt_dato_grafico_EtiquetaItem_Codigoetiqueta ;
			}
			set {
				gxTv_Sdtsdt_dato_grafico_EtiquetaItem_Codigoetiqueta = value;
			}
		}

		[JsonPropertyName("NombreEtiqueta")]
		public string gxTpr_Nombreetiqueta
		{
			get {
				return gxTv_Sdtsdt_dato_grafico_EtiquetaItem_Nombreetiqueta ;
			}
			set {
				gxTv_Sdtsdt_dato_grafico_EtiquetaItem_Nombreetiqueta = value;
			}
		}

		/// <summary>
		/// Orden is short and defaults to zero, so items that were never given an order all share
		/// 0.
		/// </summary>
		[JsonPropertyName("Orden")]
		public short gxTpr_Orden
		{
			get {
				return gxTv_Sdtsdt_dato_grafico_EtiquetaItem_Orden ;
			}
			set {
				gxTv_Sdtsdt_dato_grafico_EtiquetaItem_Orden = value;
			}
		}

		[JsonPropertyName("Color")]
		public string gxTpr_Color
		{
			get {
				return gxTv_Sdtsdt_dato_grafico_EtiquetaItem_Color ;
			}
			set {
				gxTv_Sdtsdt_dato_grafico_EtiquetaItem_Color = value;
			}
		}

		protected long gxTv_Sdtsdt_dato_grafico_EtiquetaItem_Codigoetiqueta ;
		protected string gxTv_Sdtsdt_dato_grafico_EtiquetaItem_Nombreetiqueta ;
		protected short gxTv_Sdtsdt_dato_grafico_EtiquetaItem_Orden ;
		protected string gxTv_Sdtsdt_dato_grafico_EtiquetaItem_Color ;
	}

}
