using NORRANIAGameScriptInterface;
using Xunit;

namespace NORRANIA.Tests
{
    public class WeaponItemTests
    {
        [Fact]
        public void RifleCountsLoadedAndSpareAmmoAndNoneHasNoType()
        {
            RifleWeaponItem rifle = new RifleWeaponItem(WeaponItem.ASSAULT, 5, 2, 12);
            Assert.Equal(29, rifle.TotalAmmo);
            Assert.Equal(WeaponItemType.Rifle, rifle.WeaponItemType);

            Assert.Equal(WeaponItemType.NONE, new RifleWeaponItem(WeaponItem.NONE, 0, 0, 0).WeaponItemType);
        }
    }
}
