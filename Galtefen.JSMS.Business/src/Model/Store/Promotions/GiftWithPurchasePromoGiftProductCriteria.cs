/*
 * Holds one gift criterion of a gift-with-purchase group as a plain object rather than a persisted
 * one. It is built from its DTO and turned back into one by AsCharmObject. Each setter raises
 * PropertyChanged only when the value really changes, so bound views refresh without extra events.
 */
namespace Galtefen.JSMS.Business.Model.Store.Promotions;

using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.Charm.Objects.DTO.Promotions;

/// <summary>
/// One gift of a gift-with-purchase group: the products given free and the products that may be
/// taken as an upgrade instead (each a product filter, by gid), and the discount such an upgrade
/// gets at most.
/// </summary>
public class GiftWithPurchasePromoGiftProductCriteria : INotifyPropertyChanged
{
    private Guid? _freeProductFilterCriteria;
    private Guid? _upgradeProductFilterCriteria;
    private decimal _discountAmountForUpgrades;

    public GiftWithPurchasePromoGiftProductCriteria()
    {
    }

    /// <summary>
    /// A null dto throws NullReferenceException on the first read. The values go through the
    /// setters, but no handler can be attached yet, so no events reach anyone.
    /// </summary>
    public GiftWithPurchasePromoGiftProductCriteria(GiftWithPurchasePromoGiftProductCriteriaDto dto)
    {
        FreeProductFilterCriteria = dto.FreeProductFilterCriteria;
        UpgradeProductFilterCriteria = dto.UpgradeProductFilterCriteria;
        DiscountAmountForUpgrades = dto.DiscountAmountForUpgrades;
    }

    public Guid? FreeProductFilterCriteria
    {
        get { return _freeProductFilterCriteria; }
        set
        {
            // Nullable Guid equality treats two nulls as equal, so clearing an already empty
            // filter raises nothing.
            if (value == _freeProductFilterCriteria) return;
            _freeProductFilterCriteria = value;
            OnPropertyChanged();
        }
    }

    public Guid? UpgradeProductFilterCriteria
    {
        get { return _upgradeProductFilterCriteria; }
        set
        {
            if (value == _upgradeProductFilterCriteria) return;
            _upgradeProductFilterCriteria = value;
            OnPropertyChanged();
        }
    }

    public decimal DiscountAmountForUpgrades
    {
        get { return _discountAmountForUpgrades; }
        set
        {
            // Decimal equality ignores scale, so setting 5.00 when the value is 5.0 raises nothing
            // and keeps the stored 5.0.
            if (value == _discountAmountForUpgrades) return;
            _discountAmountForUpgrades = value;
            OnPropertyChanged();
        }
    }

    public GiftWithPurchasePromoGiftProductCriteriaDto AsCharmObject()
    {
        return new GiftWithPurchasePromoGiftProductCriteriaDto
        {
            FreeProductFilterCriteria = FreeProductFilterCriteria,
            UpgradeProductFilterCriteria = UpgradeProductFilterCriteria,
            DiscountAmountForUpgrades = DiscountAmountForUpgrades
        };
    }

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// CallerMemberName fills in the calling setter's name, for example
    /// "DiscountAmountForUpgrades". With no handlers attached, the event call is skipped.
    /// </summary>
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
