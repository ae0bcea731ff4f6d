/*
 * Entity Framework 6 context for the point-of-sale database. The constructor hands a connection
 * name or string to DbContext, and OnModelCreating adds column details that the attributes on the
 * entity classes leave out. Each DbSet property exposes one entity set for LINQ queries, change
 * tracking and SaveChanges. EF runs OnModelCreating when the model for this context type is first
 * built and caches the result, so later instances reuse it. Settings made here override
 * conflicting data annotations. Entity types without a [Table] attribute get their table names
 * from EF's conventions.
 */
namespace Zaldaro.Desktop.PosIntegration.JaldeTor.Data
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Infrastructure;

    public class JaldeTorModel : DbContext
    {
        /// <summary>
        /// The argument goes unchanged to DbContext, which reads it either as the name of a
        /// configured connection string or as a connection string itself; no connection is opened
        /// until the first query or save.
        /// </summary>
        public JaldeTorModel(string nameOrConnectionString)
            : base(nameOrConnectionString)
        {
        }
    
        /// <summary>
        /// Mostly sets decimal precision and string storage. Decimals not listed here keep EF6's
        /// default of precision 18 and scale 2, and strings not marked non-Unicode map to Unicode
        /// columns.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Precision 8 with scale 2 leaves six digits before the point, so 999999.99 is the
            // largest amount that fits, 1000000 cannot be stored, and a third decimal place is not
            // kept.
            modelBuilder.Entity<CompanySetUp>()
                .Property(e => e.MinOrderAmount)
                .HasPrecision(8, 2);
    
            // Fixed length maps the property to a fixed-size column rather than a varying one, so
            // values shorter than the column length are padded when stored and can come back
            // padded on read.
            modelBuilder.Entity<CompanySetUpSettings>()
                .Property(e => e.SurchargeAmtForCCPayment)
                .IsFixedLength();
    
            // Precision 10 with scale 2, used for most money and range values below, allows up to
            // eight digits before the point: 12345678.99 fits, but 123456789.00 does not.
            modelBuilder.Entity<CustomizationPrice>()
                .Property(e => e.Price)
                .HasPrecision(10, 2);
    
            // IsUnicode(false) stores the text as varchar instead of nvarchar, so characters
            // outside the database code page are not kept as written.
            modelBuilder.Entity<CustomOffers>()
                .Property(e => e.CustomOfferName)
                .IsUnicode(false);
    
            modelBuilder.Entity<CustomOffers>()
                .Property(e => e.ApplicableDays)
                .IsUnicode(false);
    
            modelBuilder.Entity<CustomOffers>()
                .Property(e => e.CategoryId)
                .IsUnicode(false);
    
            modelBuilder.Entity<DeliveryCharges>()
                .Property(e => e.MinOrderValue)
                .HasPrecision(10, 2);
    
            modelBuilder.Entity<DeliveryCharges>()
                .Property(e => e.MaxOrderValue)
                .HasPrecision(10, 2);
    
            modelBuilder.Entity<DeliveryCharges>()
                .Property(e => e.MinDeliveryRange)
                .HasPrecision(10, 2);
    
            modelBuilder.Entity<DeliveryCharges>()
                .Property(e => e.MaxDeliveryRange)
                .HasPrecision(10, 2);
    
            modelBuilder.Entity<DeliveryCharges>()
                .Property(e => e.Amount)
                .HasPrecision(10, 2);
    
            modelBuilder.Entity<Discount>()
                .Property(e => e.Value)
                .HasPrecision(10, 2);
    
            modelBuilder.Entity<DressingDetails>()
                .Property(e => e.DefaultPrice)
                .HasPrecision(10, 2);
    
            modelBuilder.Entity<EmployeePaymentInfo>()
                .Property(e => e.Amount)
                .HasPrecision(10, 2);
    
            modelBuilder.Entity<ExpenseDetail>()
                .Property(e => e.ExpenseAmount)
                .HasPrecision(10, 2);
    
            modelBuilder.Entity<MealDealMaster>()
                .Property(e => e.Amount)
                .HasPrecision(10, 2);
    
            modelBuilder.Entity<OrderDiscount>()
                .Property(e => e.Amount)
                .HasPrecision(10, 2);
    
            modelBuilder.Entity<OrderDressing>()
                .Property(e => e.Amount)
                .HasPrecision(10, 2);
    
            // This column is narrower than the other amounts: with precision 6 and scale 2, the
            // largest instruction amount is 9999.99.
            modelBuilder.Entity<OrderInstruction>()
                .Property(e => e.Amount)
                .HasPrecision(6, 2);
    
            modelBuilder.Entity<OrderItemDetails>()
                .Property(e => e.OtherInstruction)
                .IsUnicode(false);
    
            modelBuilder.Entity<OrderMealDealItems>()
                .Property(e => e.OtherInstructionMealDeal)
                .IsUnicode(false);
    
            modelBuilder.Entity<Orders>()
                .Property(e => e.Preference)
                .IsUnicode(false);
    
            modelBuilder.Entity<Orders>()
                .Property(e => e.CustomOfferAppliedonOrder)
                .IsUnicode(false);
    
            modelBuilder.Entity<Orders>()
                .Property(e => e.OrderDeliveryAddress)
                .IsUnicode(false);
    
            modelBuilder.Entity<Orders>()
                .Property(e => e.OrderInstruction)
                .IsUnicode(false);
    
            modelBuilder.Entity<Orders>()
                .Property(e => e.WorkPeriodNumber)
                .IsUnicode(false);
    
            modelBuilder.Entity<Orders>()
                .Property(e => e.VoucherCode)
                .IsUnicode(false);
    
            modelBuilder.Entity<OrderToppings>()
                .Property(e => e.Amount)
                .HasPrecision(10, 2);
    
            modelBuilder.Entity<Prices>()
                .Property(e => e.MainPrice)
                .HasPrecision(10, 2);
    
            modelBuilder.Entity<Prices>()
                .Property(e => e.CollectionPrice)
                .HasPrecision(10, 2);
    
            modelBuilder.Entity<Prices>()
                .Property(e => e.EatInPrice)
                .HasPrecision(10, 2);
    
            modelBuilder.Entity<Prices>()
                .Property(e => e.MainPriceHappyHrs)
                .HasPrecision(10, 2);
    
            modelBuilder.Entity<Prices>()
                .Property(e => e.CollectionPriceHappyHrs)
                .HasPrecision(10, 2);
    
            modelBuilder.Entity<Prices>()
                .Property(e => e.EatInPriceHappyHrs)
                .HasPrecision(10, 2);
    
            // Configures a one-to-zero-or-one link from ProductOption to itself: ProductOption1 is
            // the optional end, and ProductOption2 is required on the other side. EF6 builds such
            // a link on the primary key, so the dependent row shares its key value with the row it
            // belongs to and cannot exist without it.
            modelBuilder.Entity<ProductOption>()
                .HasOptional(e => e.ProductOption1)
                .WithRequired(e => e.ProductOption2);
    
            modelBuilder.Entity<SpecialInstruction>()
                .Property(e => e.DefaultPrice)
                .HasPrecision(10, 2);
    
            modelBuilder.Entity<SpendOverOffers>()
                .Property(e => e.MinOrderValue)
                .HasPrecision(10, 2);
    
            modelBuilder.Entity<SpendOverOffers>()
                .Property(e => e.MaxOrderValue)
                .HasPrecision(10, 2);
    
            modelBuilder.Entity<SpendOverOffers>()
                .Property(e => e.DiscountPercentage)
                .HasPrecision(10, 2);
    
            // Together with [StringLength(100)] on the class, fixed length makes MessageId a
            // 100-character column, so a shorter id is space-padded when stored. SQL equality
            // ignores the trailing spaces, but an in-memory comparison with the original string
            // fails unless they are trimmed.
            modelBuilder.Entity<SQSMessages>()
                .Property(e => e.MessageId)
                .IsFixedLength();
    
            // The three voucher text columns are non-Unicode as well; combined with the
            // [StringLength] limits on tbl_Voucher they become varchar(50), varchar(500) and
            // varchar(50).
            modelBuilder.Entity<tbl_Voucher>()
                .Property(e => e.VoucherCode)
                .IsUnicode(false);
    
            modelBuilder.Entity<tbl_Voucher>()
                .Property(e => e.VoucherDetails)
                .IsUnicode(false);
    
            modelBuilder.Entity<tbl_Voucher>()
                .Property(e => e.VoucherType)
                .IsUnicode(false);
    
            modelBuilder.Entity<Toppings>()
                .Property(e => e.DefaultPrice)
                .HasPrecision(10, 2);
    
            modelBuilder.Entity<CustomItemPrice>()
                .Property(e => e.Price)
                .HasPrecision(10, 2);
    
            modelBuilder.Entity<DistinctPostCode>()
                .Property(e => e.Street)
                .IsUnicode(false);
    
            modelBuilder.Entity<DistinctPostCode>()
                .Property(e => e.PostCode)
                .IsUnicode(false);
    
            modelBuilder.Entity<OrderItemDiscount>()
                .Property(e => e.Amount)
                .HasPrecision(10, 2);
        }
    
        /// <summary>
        /// DbContext assigns a set to every public DbSet property with a setter when it is
        /// constructed, so these are non-null on a fresh context. Listing a type here also adds it
        /// to the model, along with the types it reaches through navigation properties. Because the
        /// properties are virtual, a subclass can override them, for example with in-memory sets.
        /// </summary>
        public virtual DbSet<Category> Category { get; set; }
        public virtual DbSet<ColorSet> ColorSet { get; set; }
        public virtual DbSet<CompanySetUp> CompanySetUp { get; set; }
        public virtual DbSet<CompanySetUpSettings> CompanySetUpSettings { get; set; }
        public virtual DbSet<CompanyShift> CompanyShift { get; set; }
        public virtual DbSet<Contact> Contact { get; set; }
        public virtual DbSet<CustomCategoryTbl> CustomCategoryTbl { get; set; }
        public virtual DbSet<Customer> Customer { get; set; }
        public virtual DbSet<CustomerAddress> CustomerAddress { get; set; }
        public virtual DbSet<Customization> Customization { get; set; }
        public virtual DbSet<CustomizationPrice> CustomizationPrice { get; set; }
        public virtual DbSet<CustomOffers> CustomOffers { get; set; }
        public virtual DbSet<DeliveryChargeDetail> DeliveryChargeDetail { get; set; }
        public virtual DbSet<DeliveryChargeMaster> DeliveryChargeMaster { get; set; }
        public virtual DbSet<DeliveryCharges> DeliveryCharges { get; set; }
        public virtual DbSet<Designation> Designation { get; set; }
        public virtual DbSet<Discount> Discount { get; set; }
        public virtual DbSet<DressingDetails> DressingDetails { get; set; }
        public virtual DbSet<Employee> Employee { get; set; }
        public virtual DbSet<EmployeePaymentInfo> EmployeePaymentInfo { get; set; }
        public virtual DbSet<EstimatedDeliveryTime> EstimatedDeliveryTime { get; set; }
        public virtual DbSet<ExpenseDetail> ExpenseDetail { get; set; }
        public virtual DbSet<ExpenseHead> ExpenseHead { get; set; }
        public virtual DbSet<FreeCustomiztionItmes> FreeCustomiztionItmes { get; set; }
        public virtual DbSet<KitchenScreen> KitchenScreen { get; set; }
        public virtual DbSet<MealDealMaster> MealDealMaster { get; set; }
        public virtual DbSet<MessageTbl> MessageTbl { get; set; }
        public virtual DbSet<Offer> Offer { get; set; }
        public virtual DbSet<OfferOption> OfferOption { get; set; }
        public virtual DbSet<OfferScope> OfferScope { get; set; }
        public virtual DbSet<OrderCancelReason> OrderCancelReason { get; set; }
        public virtual DbSet<OrderDiscount> OrderDiscount { get; set; }
        public virtual DbSet<OrderDressing> OrderDressing { get; set; }
        public virtual DbSet<OrderInstruction> OrderInstruction { get; set; }
        public virtual DbSet<OrderItemDetails> OrderItemDetails { get; set; }
        public virtual DbSet<OrderMealDealItems> OrderMealDealItems { get; set; }
        public virtual DbSet<Orders> Orders { get; set; }
        public virtual DbSet<OrderToppings> OrderToppings { get; set; }
        public virtual DbSet<Prices> Prices { get; set; }
        public virtual DbSet<Product> Product { get; set; }
        public virtual DbSet<ProductCustomizationDetail> ProductCustomizationDetail { get; set; }
        public virtual DbSet<ProductCustomizationMaster> ProductCustomizationMaster { get; set; }
        public virtual DbSet<ProductOption> ProductOption { get; set; }
        public virtual DbSet<ProductSize> ProductSize { get; set; }
        public virtual DbSet<SpecialInstruction> SpecialInstruction { get; set; }
        /// <summary>
        /// SpendOverOffer and SpendOverOffers are separate entity types with different keys and
        /// columns, each mapped to its own table; they are not one set under two names.
        /// </summary>
        public virtual DbSet<SpendOverOffer> SpendOverOffer { get; set; }
        public virtual DbSet<SpendOverOffers> SpendOverOffers { get; set; }
        public virtual DbSet<SQSMessages> SQSMessages { get; set; }
        public virtual DbSet<StoreTiming> StoreTiming { get; set; }
        public virtual DbSet<SubItemPanelDisplay> SubItemPanelDisplay { get; set; }
        public virtual DbSet<TableArea> TableArea { get; set; }
        public virtual DbSet<TableSetUp> TableSetUp { get; set; }
        public virtual DbSet<tbl_Impersonate> tbl_Impersonate { get; set; }
        public virtual DbSet<tbl_Voucher> tbl_Voucher { get; set; }
        public virtual DbSet<TimeSheet> TimeSheet { get; set; }
        public virtual DbSet<Toppings> Toppings { get; set; }
        public virtual DbSet<VisualSettings> VisualSettings { get; set; }
        public virtual DbSet<WorkPeriod> WorkPeriod { get; set; }
        public virtual DbSet<WorkPeriodDetail> WorkPeriodDetail { get; set; }
        public virtual DbSet<WorkStationPrinterSetUp> WorkStationPrinterSetUp { get; set; }
        public virtual DbSet<WorkStationSetUpSettings> WorkStationSetUpSettings { get; set; }
        public virtual DbSet<CustomItemPrice> CustomItemPrice { get; set; }
        public virtual DbSet<DistinctPostCode> DistinctPostCode { get; set; }
        public virtual DbSet<MealDealDetail> MealDealDetail { get; set; }
        public virtual DbSet<OrderItemDiscount> OrderItemDiscount { get; set; }
        public virtual DbSet<TerminalNames> TerminalNames { get; set; }
    }
}
