/*
 * Holds the single challenge-effects row as a singleton created on first Instance access; the
 * lookup pairs rowNames[i] with Rows[i], so the two must keep the same length and order.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed partial class ChallengeEffects : IGoogleFuDB
	{
		public string[] rowNames = new string[] {
			"EFFECTS_DEFAULT",
		};

		public List<ChallengeEffectsRow> Rows = new List<ChallengeEffectsRow>();

		private static ChallengeEffects instance;

		private ChallengeEffects()
		{
			// Reached only through the name "EFFECTS_DEFAULT"; its first cell names a challenge
			// but plays no part in the lookup.
			Rows.Add(new ChallengeEffectsRow("CH_FIGHT", "TAG_SLASHING_DMG", "Slash slash", "Block block", "Strike strike", "BoostOffense boost", "BoostDefense boost", "Counter counter", "Counter counter", "Confuse confuse"));
		}

		public static ChallengeEffects Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new ChallengeEffects();
				}
				return instance;
			}
		}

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
