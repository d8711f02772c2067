/*
 * Tests a new Kingdom's technology profile: which technologies start Known, start Owned or are
 * absent, and that it is sorted by category and cost. A helper searches every category group for
 * one technology by name. Other tests mark a technology Owned, call UpdateTechProfile and check
 * what becomes Known, and check that ResetTechCost restores a changed cost.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class KingdomTests
{
	static Kingdom.TechByCost Find(Kingdom kd, Technology.TechName name)
	{
		return kd.Tech.SelectMany(k => k.plTech).FirstOrDefault(t => t.pTech.Name == name);
	}

	[Fact]
	public void StartingKingdomKnowsWhatItsOwnedTechnologiesOpen()
	{
		Kingdom kd = new Kingdom();

		Assert.Equal(Technology.TechStatus.Known, Find(kd, Technology.TechName.SpaceScanner).pStatus);
		Assert.Equal(Technology.TechStatus.Known, Find(kd, Technology.TechName.LaserCannon).pStatus);
		Assert.Equal(Technology.TechStatus.Known, Find(kd, Technology.TechName.ColonyBase).pStatus);
		// Relies on Find returning null when no group holds the name.
		Assert.Null(Find(kd, Technology.TechName.StarBase));
		foreach (int i in new[] { 1, 3, 6, 8, 10, 15, 18, 20, 28, 31, 33 })
			Assert.Equal(Technology.TechStatus.Owned, Find(kd, Technology.Table[i].Name).pStatus);
		foreach (Kingdom.KingdomTech kt in kd.Tech)
			Assert.Equal(kt.plTech.Select(t => t.pTech.Cost).OrderBy(c => c), kt.plTech.Select(t => t.pTech.Cost));
		Assert.Equal(kd.Tech.Select(k => k.pCategory).OrderBy(c => c), kd.Tech.Select(k => k.pCategory));
	}

	[Fact]
	public void OwningAKnownTechnologyOpensWhatNeedsIt()
	{
		Kingdom kd = new Kingdom();
		Find(kd, Technology.TechName.ColonyBase).pStatus = Technology.TechStatus.Owned;

		// Should add StarBase as Known without adding a second SpaceScanner entry.
		kd.UpdateTechProfile(Galaxy.Civilization.Primitive);

		Assert.Equal(Technology.TechStatus.Known, Find(kd, Technology.TechName.StarBase).pStatus);
		Assert.Equal(Technology.TechStatus.Owned, Find(kd, Technology.TechName.ColonyBase).pStatus);
		Assert.Single(kd.Tech.SelectMany(k => k.plTech), t => t.pTech.Name == Technology.TechName.SpaceScanner);
	}

	[Fact]
	public void FullTechnologyHoldsTheTableAndResetGivesBackItsCost()
	{
		Kingdom kd = new Kingdom();

		kd.LoadFullTechnology();

		Assert.All(Technology.Table, t => Assert.NotNull(Find(kd, t.Name)));
		Kingdom.TechByCost tbc = Find(kd, Technology.TechName.TritaniumArmor);
		// Setting the cost to 1 first shows that ResetTechCost itself writes 250.
		tbc.pCost = 1;
		kd.ResetTechCost(tbc);
		Assert.Equal(250, tbc.pCost);
	}
}
