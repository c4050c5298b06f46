/*
 * Maps each terrain resource tag to its map model names through a single shared table, built the
 * first time Instance is read. rowNames holds sixteen TAG_ ids, and the constructor adds one
 * ResourceModelsRow per id in the same order. Each row here names a single model, although
 * ResourceModelsRow splits a cell on spaces and could hold several. GetGenRow returns the row at
 * the tag's index, or null.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed partial class ResourceModels : IGoogleFuDB
	{
		public string[] rowNames = new string[] {
			"TAG_WOOD",
			"TAG_DARK_WOOD",
			"TAG_IRON",
			"TAG_MITHRILL",
			"TAG_LEATHER",
			"TAG_STRING",
			"TAG_SPIDERWEB",
			"TAG_AMBER",
			"TAG_BONE",
			"TAG_HERBS",
			"TAG_MEAT",
			"TAG_BIRD_MEAT",
			"TAG_GRAIN",
			"TAG_NUTS",
			"TAG_VEGETABLE",
			"TAG_MUSHROOM",
		};

		public List<ResourceModelsRow> Rows = new List<ResourceModelsRow>();

		private static ResourceModels instance;

		/// <summary>
		/// The order must follow rowNames: "TAG_MEAT" is index 10 and gets ResMeat.
		/// </summary>
		private ResourceModels()
		{
			Rows.Add(new ResourceModelsRow("ResWood"));
			Rows.Add(new ResourceModelsRow("ResDarkWood"));
			Rows.Add(new ResourceModelsRow("ResIron"));
			Rows.Add(new ResourceModelsRow("ResMithrill"));
			Rows.Add(new ResourceModelsRow("ResLeather"));
			Rows.Add(new ResourceModelsRow("ResString"));
			Rows.Add(new ResourceModelsRow("ResSpiderweb"));
			Rows.Add(new ResourceModelsRow("ResAmber"));
			Rows.Add(new ResourceModelsRow("ResBone"));
			Rows.Add(new ResourceModelsRow("ResHerbs"));
			Rows.Add(new ResourceModelsRow("ResMeat"));
			Rows.Add(new ResourceModelsRow("ResBirdMeat"));
			Rows.Add(new ResourceModelsRow("ResGrain"));
			Rows.Add(new ResourceModelsRow("ResNuts"));
			Rows.Add(new ResourceModelsRow("ResVegetable"));
			Rows.Add(new ResourceModelsRow("ResMushroom"));
		}

		public static ResourceModels Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new ResourceModels();
				}
				return instance;
			}
		}

		/// <summary>
		/// Tags missing from the list, such as TAG_FOOD, yield null.
		/// </summary>
		public IGoogleFuRow GetGenRow(string in_RowString)
		{
			int index = System.Array.IndexOf(rowNames, in_RowString);
			if (index < 0)
			{
				return null;
			}
			return Rows[index];
		}
	}
}
