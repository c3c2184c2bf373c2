/*
 * Declares the bindable inputs of a product summary view: a product, an order, an order amount and
 * a unit. Setting any of the four to a different value runs the same handler. The handler ignores
 * the old and new values and calls InitializeFeatures with the view's BindingContext cast to
 * ProductListModel, so the rebuilt features depend on the binding context rather than on the
 * property that changed.
 */
using BelneTo.DEM.Foundation.Services;
using BelneTo.DEM.Foundation.ViewModels;
using BelneTo.DEM.Foundation.ViewModels.ProductCatalog;
using BelneTo.DEM.Foundation.Views;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.ProductCatalog {
  /// <summary>
  /// Komponenta za prikaz sažetka informacija o proizvodu.
  /// </summary>
  public partial class ProductFeaturesTemplate : ContentView {

    #region BindableProperties

    #region ProductProperty

    /// <summary>
    /// Declared with no default value, so Product starts as null, and assigning null first does not
    /// raise the handler.
    /// </summary>
    public static readonly BindableProperty ProductProperty =
      BindableProperty.Create( nameof(Product), typeof( ProductModel ), typeof( ProductFeaturesTemplate ),
        propertyChanged: ( bindable, oldValue, newValue ) => {
          // The cast always succeeds because the property is registered on
          // ProductFeaturesTemplate, so only instances of this type or a subclass can hold it.
          ProductFeaturesTemplate root = (ProductFeaturesTemplate)bindable;
          // BindingContext must be a ProductListModel or null; any other object makes this cast
          // throw InvalidCastException inside the property setter.
          root.InitializeFeatures( (ProductListModel)root.BindingContext );
        });


    /// <summary>
    /// Svojstvo koje predstavlja skup informacija o proizvodu koji je prikazan u iznosu zaliha.
    /// </summary>
    public ProductModel Product
    {
      get { return (ProductModel)GetValue( ProductProperty ); }
      set { SetValue( ProductProperty, value ); }
    }

    #endregion ProductProperty

    #region OrderProperty

    /// <summary>
    /// Uses the same handler as Product, so binding both in one pass runs InitializeFeatures twice.
    /// </summary>
    public static readonly BindableProperty OrderProperty =
      BindableProperty.Create(
        propertyName: nameof( Order ),
        returnType: typeof( ProductOrderModel ),
        declaringType: typeof( ProductFeaturesTemplate ),
        propertyChanged: ( bindable, oldValue, newValue ) => {
          ProductFeaturesTemplate root = (ProductFeaturesTemplate)bindable;
          root.InitializeFeatures( (ProductListModel)root.BindingContext );
        });


    /// <summary>
    /// Svojstvo koje predstavlja skup informacija o odabranoj narudžbi proizvoda.
    /// </summary>
    public ProductOrderModel Order
    {
      get { return (ProductOrderModel)GetValue( OrderProperty ); }
      set { SetValue( OrderProperty, value ); }
    }
    #endregion OrderProperty

    #region OrderAmountProperty

    /// <summary>
    /// The default is 0.0, so binding a value of 0 does not fire the handler. OneWay means the view
    /// never writes the amount back to its source.
    /// </summary>
    public static readonly BindableProperty OrderAmountProperty =
      BindableProperty.Create(
        propertyName: nameof( OrderAmount ),
        returnType: typeof( double ),
        declaringType: typeof( ProductFeaturesTemplate ),
        defaultValue: default( double ),
        defaultBindingMode: BindingMode.OneWay,
        propertyChanged: ( bindable, oldValue, newValue ) => {
          ProductFeaturesTemplate root = (ProductFeaturesTemplate)bindable;
          root.InitializeFeatures( (ProductListModel)root.BindingContext );
        });


    /// <summary>
    /// Svojstvo koje predstavlja količinu proizvoda koji je prikazan u iznosu zaliha.
    /// </summary>
    public double OrderAmount
    {
      get { return (double)GetValue( OrderAmountProperty ); }
      set { SetValue( OrderAmountProperty, value ); }
    }
    #endregion OrderAmountProperty

    #region OrderUnitProperty

    /// <summary>
    /// Starts as null. The handler runs only when the new string differs from the current one.
    /// </summary>
    public static readonly BindableProperty OrderUnitProperty =
      BindableProperty.Create(
        propertyName: nameof( OrderUnit ),
        returnType: typeof( string ),
        declaringType: typeof( ProductFeaturesTemplate ),
        propertyChanged: ( bindable, oldValue, newValue ) => {
          ProductFeaturesTemplate root = (ProductFeaturesTemplate)bindable;
          root.InitializeFeatures( (ProductListModel)root.BindingContext );
        });


    /// <summary>
    /// Svojstvo koje predstavlja jedinicu mjere proizvoda koji je prikazan u iznosu zaliha.
    /// </summary>
    public string OrderUnit
    {
      get { return (string)GetValue( OrderUnitProperty ); }
      set { SetValue( OrderUnitProperty, value ); }
    }
    #endregion OrderUnitProperty

    #endregion BindableProperties


    #region UI Actions

    /// <summary>
    /// Only code inside this class can assign the layout, since the setter is private.
    /// </summary>
    public RelativeLayout RelativeLayout { get; private set; }

    #endregion UI Actions

  }
}
