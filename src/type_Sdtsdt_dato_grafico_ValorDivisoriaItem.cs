/*
 * Holds the values of one division, and is the element type of Sdtsdt_dato_grafico's
 * ValorDivisoria collection. A short division code and order sit beside a nested Etiqueta
 * collection, with one entry per label value. The properties map to protected fields and JSON keys
 * set by JsonPropertyName.
 */
using System;
using System.Text.Json.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
	public class Sdtsdt_dato_grafico_ValorDivisoriaItem : GxUserType
	{
		/// <summary>
		/// No field needs setting here: both shorts default to zero, and the collection is built on
		/// first read.
		/// </summary>
		public Sdtsdt_dato_grafico_ValorDivisoriaItem( IGxContext context ) : base(context)
		{
		}

		[JsonPropertyName("CodigoDivisoria")]
		public short gxTpr_Codigodivisoria
		{
			get {
				return gxTv_Sdtsdt_dato_grafico_ValorDivisoriaItem_Codigodivisoria ;
			}
			set {
				gxTv_Sdtsdt_dato_grafico_ValorDivisoriaItem_Codigodivisoria = value;
			}
		}

		[JsonPropertyName("Orden")]
		public short gxTpr_Orden
		{
			get {
				return gxTv_Sdtsdt_dato_grafico_ValorDivisoriaItem_Orden ;
			}
			set {
				gxTv_Sdtsdt_dato_grafico_ValorDivisoriaItem_Orden = value;
			}
		}

		/// <summary>
		/// The first get creates an empty collection with this object's context. Setting null makes
		/// the next get start a new empty one.
		/// </summary>
		[JsonPropertyName("Etiqueta")]
		public GXBaseCollection<Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem> gxTpr_Etiqueta
		{
			get {
				if ( gxTv_Sdtsdt_dato_grafico_ValorDivisoriaItem_Etiqueta == null )
				{
					gxTv_Sdtsdt_dato_grafico_ValorDivisoriaItem_Etiqueta = new GXBaseCollection<Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem>( context, "sdt_dato_grafico.ValorDivisoriaItem.EtiquetaItem", "");
				}
				return gxTv_Sdtsdt_dato_grafico_ValorDivisoriaItem_Etiqueta ;
			}
			set {
				gxTv_Sdtsdt_dato_grafico_ValorDivisoriaItem_Etiqueta = value;
			}
		}

		protected short gxTv_Sdtsdt_dato_grafico_ValorDivisoriaItem_Codigodivisoria ;
		protected short gxTv_Sdtsdt_dato_grafico_ValorDivisoriaItem_Orden ;
		protected GXBaseCollection<Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem> gxTv_Sdtsdt_dato_grafico_ValorDivisoriaItem_Etiqueta ;
	}

}
