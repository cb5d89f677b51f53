/*
 * Models a gift-with-purchase promotion as a bindable list of groups, each holding purchase-amount
 * and quantity bounds, an optional product filter id and its own list of gift criteria. Group
 * setters raise PropertyChanged so bound editors refresh. The DTO constructors build the model
 * top-down, group then criterion, and AsCharmObject walks the same path back to DTOs. The
 * definition can also be read from a JSON array of groups.
 */
namespace Galtefen.JSMS.Business.Model.Store.Promotions;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Helpers.Filters.Products;
using Newtonsoft.Json;
using Galtefen.Charm.Objects.DTO.Promotions;

[TypeConverter(typeof(MyExpandableObjectConverter))]
public class GiftWithPurchasePromoGroup : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler? PropertyChanged;
    private decimal _minimumPurchaseAmount;
    private decimal _maximumPurchaseAmount;
    private int _minimumPurchaseQty;
    private int _maximumPurchaseQty;
    private Guid? _includeProductFilterCriteria;
    private BindingList<GiftWithPurchasePromoGiftProductCriteria> _giftProductCriteria = new();
    public GiftWithPurchasePromoGroup()
    {
    }

    /// <summary>
    /// Copies each scalar and wraps each DTO criterion in a new list; dto and its
    /// GiftProductCriteria must be non-null, since Select throws on a null source.
    /// </summary>
    public GiftWithPurchasePromoGroup(GiftWithPurchasePromoGroupDto dto)
    {
        MaximumPurchaseQty = dto.MaximumPurchaseQty;
        MinimumPurchaseQty = dto.MinimumPurchaseQty;
        MinimumPurchaseAmount = dto.MinimumPurchaseAmount;
        MaximumPurchaseAmount = dto.MaximumPurchaseAmount;
        IncludeProductFilterCriteria = dto.IncludeProductFilterCriteria;
        this.GiftProductCriteria = new BindingList<GiftWithPurchasePromoGiftProductCriteria>(dto.GiftProductCriteria.Select(x =>
        {
            return new GiftWithPurchasePromoGiftProductCriteria(x);
        }).ToList());
    }

    /// <summary>
    /// Raises PropertyChanged only when a different list instance is assigned; adding, removing or
    /// editing items raises the list's ListChanged, not this event.
    /// </summary>
    public BindingList<GiftWithPurchasePromoGiftProductCriteria> GiftProductCriteria
    {
        get
        {
            return _giftProductCriteria;
        }
        set
        {
            if (Equals(value, _giftProductCriteria)) return;
            _giftProductCriteria = value;
            OnPropertyChanged();
        }
    }

    public decimal MinimumPurchaseAmount
    {
        get { return _minimumPurchaseAmount; }
        set
        {
            // Assigning the current value does nothing, so no event fires; every scalar setter
            // below keeps this guard.
            if (value == _minimumPurchaseAmount) return;
            _minimumPurchaseAmount = value;
            OnPropertyChanged();
        }
    }

    public decimal MaximumPurchaseAmount
    {
        get { return _maximumPurchaseAmount; }
        set
        {
            if (value == _maximumPurchaseAmount) return;
            _maximumPurchaseAmount = value;
            OnPropertyChanged();
        }
    }

    public int MinimumPurchaseQty
    {
        get { return _minimumPurchaseQty; }
        set
        {
            if (value == _minimumPurchaseQty) return;
            _minimumPurchaseQty = value;
            OnPropertyChanged();
        }
    }

    public int MaximumPurchaseQty
    {
        get { return _maximumPurchaseQty; }
        set
        {
            if (value == _maximumPurchaseQty) return;
            _maximumPurchaseQty = value;
            OnPropertyChanged();
        }
    }

    public Guid? IncludeProductFilterCriteria { get => _includeProductFilterCriteria; 
        set
        {
            if (value == _includeProductFilterCriteria) return;
            _includeProductFilterCriteria = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// CallerMemberName supplies the calling property's name, so setters call this with no
    /// argument.
    /// </summary>
    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
    protected bool SetField<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(field, value)) return false;
        field = value;
        OnPropertyChanged(propertyName);
        return true;
    }

    /// <summary>
    /// The criteria list in the result is a new List, so later adds or removes on this group do not
    /// change it.
    /// </summary>
    public GiftWithPurchasePromoGroupDto AsCharmObject()
    {
        return new GiftWithPurchasePromoGroupDto()
        {
            MaximumPurchaseAmount = this.MaximumPurchaseAmount,
            MinimumPurchaseAmount = this.MinimumPurchaseAmount,
            MaximumPurchaseQty = this.MaximumPurchaseQty,
            MinimumPurchaseQty = this.MinimumPurchaseQty,
            IncludeProductFilterCriteria = this.IncludeProductFilterCriteria,
            GiftProductCriteria = this.GiftProductCriteria.Select(x =>
            {
                return x.AsCharmObject();
            }).ToList()
        };
    }
}

/// <summary>
/// As a BindingList the definition reports item adds and removes to bound grids, and Json.NET reads
/// and writes it as a JSON array.
/// </summary>
public class GiftWithPurchasePromoDefinition : BindingList<GiftWithPurchasePromoGroup>
{
    public GiftWithPurchasePromoDefinition()
    {
    }

    public GiftWithPurchasePromoDefinition(
        IEnumerable<GiftWithPurchasePromoGroupDto> dtos)
    {
        // A null sequence yields an empty definition.
        if (dtos != null)
        {
            // Every group is built before the first Add, so a failing DTO throws before the list
            // changes.
            foreach (var item in dtos.Select(d => new GiftWithPurchasePromoGroup(d))
                                     .ToList())
            {
                this.Add(item);
            }
        }
    }

    /// <summary>
    /// Expects a JSON array of groups, e.g. [{"MinimumPurchaseQty":2}]; $type hints are not used to
    /// pick types, and the invariant culture keeps number parsing locale-independent.
    /// </summary>
    public static GiftWithPurchasePromoDefinition FromJson(string json)
    {
        var settings = new JsonSerializerSettings()
        {
            TypeNameHandling = TypeNameHandling.None,
            Culture = System.Globalization.CultureInfo.InvariantCulture
        };

        return JsonConvert.DeserializeObject<GiftWithPurchasePromoDefinition>(
            json,
            settings)!;
    }

    public List<GiftWithPurchasePromoGroupDto> AsCharmObject()
    {
        return this.Select(x => x.AsCharmObject()).ToList();
    }
}
