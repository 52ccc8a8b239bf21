namespace NorvoNia.Forms.Common.ResX {
    using System;
    
    
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или заново постройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ResStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResStrings() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("NorvoNia.Forms.Common.ResX.ResStrings", typeof(ResStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string _2Weeks {
            get {
                return ResourceManager.GetString("_2Weeks", resourceCulture);
            }
        }
        
        public static string _Empty {
            get {
                return ResourceManager.GetString("_Empty", resourceCulture);
            }
        }
        
        public static string AboutApp {
            get {
                return ResourceManager.GetString("AboutApp", resourceCulture);
            }
        }
        
        public static string AboutSalon {
            get {
                return ResourceManager.GetString("AboutSalon", resourceCulture);
            }
        }
        
        public static string AboutTheCompany {
            get {
                return ResourceManager.GetString("AboutTheCompany", resourceCulture);
            }
        }
        
        public static string AccCeationConfirmEmail {
            get {
                return ResourceManager.GetString("AccCeationConfirmEmail", resourceCulture);
            }
        }
        
        public static string AccCreationTitle {
            get {
                return ResourceManager.GetString("AccCreationTitle", resourceCulture);
            }
        }
        
        public static string AccNotActiveForCLient {
            get {
                return ResourceManager.GetString("AccNotActiveForCLient", resourceCulture);
            }
        }
        
        public static string AccountController_ResetPassword_InvalidToken {
            get {
                return ResourceManager.GetString("AccountController_ResetPassword_InvalidToken", resourceCulture);
            }
        }
        
        public static string Action {
            get {
                return ResourceManager.GetString("Action", resourceCulture);
            }
        }
        
        public static string Active {
            get {
                return ResourceManager.GetString("Active", resourceCulture);
            }
        }
        
        public static string Add {
            get {
                return ResourceManager.GetString("Add", resourceCulture);
            }
        }
        
        public static string AddEvent {
            get {
                return ResourceManager.GetString("AddEvent", resourceCulture);
            }
        }
        
        public static string AddLens {
            get {
                return ResourceManager.GetString("AddLens", resourceCulture);
            }
        }
        
        public static string AddNews {
            get {
                return ResourceManager.GetString("AddNews", resourceCulture);
            }
        }
        
        public static string AddRegion {
            get {
                return ResourceManager.GetString("AddRegion", resourceCulture);
            }
        }
        
        public static string Adjustment {
            get {
                return ResourceManager.GetString("Adjustment", resourceCulture);
            }
        }
        
        public static string Adress {
            get {
                return ResourceManager.GetString("Adress", resourceCulture);
            }
        }
        
        public static string AgreeToTerms {
            get {
                return ResourceManager.GetString("AgreeToTerms", resourceCulture);
            }
        }
        
        public static string All {
            get {
                return ResourceManager.GetString("All", resourceCulture);
            }
        }
        
        public static string AllDay {
            get {
                return ResourceManager.GetString("AllDay", resourceCulture);
            }
        }
        
        public static string Allowed {
            get {
                return ResourceManager.GetString("Allowed", resourceCulture);
            }
        }
        
        public static string AllProductsHere {
            get {
                return ResourceManager.GetString("AllProductsHere", resourceCulture);
            }
        }
        
        public static string Android {
            get {
                return ResourceManager.GetString("Android", resourceCulture);
            }
        }
        
        public static string Answer {
            get {
                return ResourceManager.GetString("Answer", resourceCulture);
            }
        }
        
        public static string Answers {
            get {
                return ResourceManager.GetString("Answers", resourceCulture);
            }
        }
        
        public static string Appearence {
            get {
                return ResourceManager.GetString("Appearence", resourceCulture);
            }
        }
        
        public static string AppleIOS {
            get {
                return ResourceManager.GetString("AppleIOS", resourceCulture);
            }
        }
        
        public static string AppoConfirmAuto {
            get {
                return ResourceManager.GetString("AppoConfirmAuto", resourceCulture);
            }
        }
        
        public static string AppoConfirmAutoDesc {
            get {
                return ResourceManager.GetString("AppoConfirmAutoDesc", resourceCulture);
            }
        }
        
        public static string AppoController_Bookable_BlockDayForBooking {
            get {
                return ResourceManager.GetString("AppoController_Bookable_BlockDayForBooking", resourceCulture);
            }
        }
        
        public static string AppoExplicitBookable {
            get {
                return ResourceManager.GetString("AppoExplicitBookable", resourceCulture);
            }
        }
        
        public static string AppoExplicitBookableDesc {
            get {
                return ResourceManager.GetString("AppoExplicitBookableDesc", resourceCulture);
            }
        }
        
        public static string NorvoNiaControlPanel {
            get {
                return ResourceManager.GetString("NorvoNiaControlPanel", resourceCulture);
            }
        }
        
        public static string AppoNoTimeDesc {
            get {
                return ResourceManager.GetString("AppoNoTimeDesc", resourceCulture);
            }
        }
        
        public static string AppoTimeDescPending {
            get {
                return ResourceManager.GetString("AppoTimeDescPending", resourceCulture);
            }
        }
        
        public static string AppoTimeDescWho {
            get {
                return ResourceManager.GetString("AppoTimeDescWho", resourceCulture);
            }
        }
        
        public static string AppStrings {
            get {
                return ResourceManager.GetString("AppStrings", resourceCulture);
            }
        }
        
        public static string ArenaFeaturesDesc {
            get {
                return ResourceManager.GetString("ArenaFeaturesDesc", resourceCulture);
            }
        }
        
        public static string AreYouSureRemoveFromFavs {
            get {
                return ResourceManager.GetString("AreYouSureRemoveFromFavs", resourceCulture);
            }
        }
        
        public static string AreYouSureToDelete {
            get {
                return ResourceManager.GetString("AreYouSureToDelete", resourceCulture);
            }
        }
        
        public static string AreYouSureToDeleteThisEvent {
            get {
                return ResourceManager.GetString("AreYouSureToDeleteThisEvent", resourceCulture);
            }
        }
        
        public static string Article {
            get {
                return ResourceManager.GetString("Article", resourceCulture);
            }
        }
        
        public static string AskForConfirmationWhenRemovingItemFromWishList {
            get {
                return ResourceManager.GetString("AskForConfirmationWhenRemovingItemFromWishList", resourceCulture);
            }
        }
        
        public static string AskForRating_GooglePlay {
            get {
                return ResourceManager.GetString("AskForRating_GooglePlay", resourceCulture);
            }
        }
        
        public static string AskForRating_Question {
            get {
                return ResourceManager.GetString("AskForRating_Question", resourceCulture);
            }
        }
        
        public static string AskForRating_ThanksForNegative {
            get {
                return ResourceManager.GetString("AskForRating_ThanksForNegative", resourceCulture);
            }
        }
        
        public static string AskHideWelcome {
            get {
                return ResourceManager.GetString("AskHideWelcome", resourceCulture);
            }
        }
        
        public static string AssociateYourAccount {
            get {
                return ResourceManager.GetString("AssociateYourAccount", resourceCulture);
            }
        }
        
        public static string AUserWithThisPhoneNumberWasNotFoundPleaseRegister {
            get {
                return ResourceManager.GetString("AUserWithThisPhoneNumberWasNotFoundPleaseRegister", resourceCulture);
            }
        }
        
        public static string Authenticating {
            get {
                return ResourceManager.GetString("Authenticating", resourceCulture);
            }
        }
        
        public static string Author {
            get {
                return ResourceManager.GetString("Author", resourceCulture);
            }
        }
        
        public static string Back {
            get {
                return ResourceManager.GetString("Back", resourceCulture);
            }
        }
        
        public static string BackToCatalog {
            get {
                return ResourceManager.GetString("BackToCatalog", resourceCulture);
            }
        }
        
        public static string BackToList {
            get {
                return ResourceManager.GetString("BackToList", resourceCulture);
            }
        }
        
        public static string BackToSalonList {
            get {
                return ResourceManager.GetString("BackToSalonList", resourceCulture);
            }
        }
        
        public static string BadUsernameOrPassword {
            get {
                return ResourceManager.GetString("BadUsernameOrPassword", resourceCulture);
            }
        }
        
        public static string BaseControllerContent__IndexGet_ExportCompletedWithSuccess {
            get {
                return ResourceManager.GetString("BaseControllerContent__IndexGet_ExportCompletedWithSuccess", resourceCulture);
            }
        }
        
        public static string BaseControllerContent_GenerateDropDowns_Rally {
            get {
                return ResourceManager.GetString("BaseControllerContent_GenerateDropDowns_Rally", resourceCulture);
            }
        }
        
        public static string BaseURL {
            get {
                return ResourceManager.GetString("BaseURL", resourceCulture);
            }
        }
        
        public static string BirthDate {
            get {
                return ResourceManager.GetString("BirthDate", resourceCulture);
            }
        }
        
        public static string Blog {
            get {
                return ResourceManager.GetString("Blog", resourceCulture);
            }
        }
        
        public static string Body {
            get {
                return ResourceManager.GetString("Body", resourceCulture);
            }
        }
        
        public static string BookingDateTimeDesc {
            get {
                return ResourceManager.GetString("BookingDateTimeDesc", resourceCulture);
            }
        }
        
        public static string BookingDateTimeDescFormat {
            get {
                return ResourceManager.GetString("BookingDateTimeDescFormat", resourceCulture);
            }
        }
        
        public static string BookingFailed {
            get {
                return ResourceManager.GetString("BookingFailed", resourceCulture);
            }
        }
        
        public static string BookingFailedMaybeSomeoneHasAlreadyTakenThatTimePleaseRetry {
            get {
                return ResourceManager.GetString("BookingFailedMaybeSomeoneHasAlreadyTakenThatTimePleaseRetry", resourceCulture);
            }
        }
        
        public static string BookingFrontDesk {
            get {
                return ResourceManager.GetString("BookingFrontDesk", resourceCulture);
            }
        }
        
        public static string BookingFrontDeskStatusType_Canceled {
            get {
                return ResourceManager.GetString("BookingFrontDeskStatusType_Canceled", resourceCulture);
            }
        }
        
        public static string BookingFrontDeskStatusType_Confirmed {
            get {
                return ResourceManager.GetString("BookingFrontDeskStatusType_Confirmed", resourceCulture);
            }
        }
        
        public static string BookingFrontDeskStatusType_Pending {
            get {
                return ResourceManager.GetString("BookingFrontDeskStatusType_Pending", resourceCulture);
            }
        }
        
        public static string BookingObjects {
            get {
                return ResourceManager.GetString("BookingObjects", resourceCulture);
            }
        }
        
        public static string BookingObjectsShort {
            get {
                return ResourceManager.GetString("BookingObjectsShort", resourceCulture);
            }
        }
        
        public static string BookingRequest {
            get {
                return ResourceManager.GetString("BookingRequest", resourceCulture);
            }
        }
        
        public static string BookingRequests {
            get {
                return ResourceManager.GetString("BookingRequests", resourceCulture);
            }
        }
        
        public static string BookingSchedule {
            get {
                return ResourceManager.GetString("BookingSchedule", resourceCulture);
            }
        }
        
        public static string BookingStatus_Archived {
            get {
                return ResourceManager.GetString("BookingStatus_Archived", resourceCulture);
            }
        }
        
        public static string BookingStatus_Confirmed {
            get {
                return ResourceManager.GetString("BookingStatus_Confirmed", resourceCulture);
            }
        }
        
        public static string BookingStatus_Pending {
            get {
                return ResourceManager.GetString("BookingStatus_Pending", resourceCulture);
            }
        }
        
        public static string BookingStatus_Rejected {
            get {
                return ResourceManager.GetString("BookingStatus_Rejected", resourceCulture);
            }
        }
        
        public static string BookingStatus_Unknown {
            get {
                return ResourceManager.GetString("BookingStatus_Unknown", resourceCulture);
            }
        }
        
        public static string BookingSystem {
            get {
                return ResourceManager.GetString("BookingSystem", resourceCulture);
            }
        }
        
        public static string BookingTimeDescAt {
            get {
                return ResourceManager.GetString("BookingTimeDescAt", resourceCulture);
            }
        }
        
        public static string BookOnline {
            get {
                return ResourceManager.GetString("BookOnline", resourceCulture);
            }
        }
        
        public static string Brand {
            get {
                return ResourceManager.GetString("Brand", resourceCulture);
            }
        }
        
        public static string Brands {
            get {
                return ResourceManager.GetString("Brands", resourceCulture);
            }
        }
        
        public static string BrowseSite {
            get {
                return ResourceManager.GetString("BrowseSite", resourceCulture);
            }
        }
        
        public static string BtnApply {
            get {
                return ResourceManager.GetString("BtnApply", resourceCulture);
            }
        }
        
        public static string BtnAppSettings {
            get {
                return ResourceManager.GetString("BtnAppSettings", resourceCulture);
            }
        }
        
        public static string btnBook {
            get {
                return ResourceManager.GetString("btnBook", resourceCulture);
            }
        }
        
        public static string BtnBookNow {
            get {
                return ResourceManager.GetString("BtnBookNow", resourceCulture);
            }
        }
        
        public static string BtnCancel {
            get {
                return ResourceManager.GetString("BtnCancel", resourceCulture);
            }
        }
        
        public static string btnCheckSettings {
            get {
                return ResourceManager.GetString("btnCheckSettings", resourceCulture);
            }
        }
        
        public static string BtnClose {
            get {
                return ResourceManager.GetString("BtnClose", resourceCulture);
            }
        }
        
        public static string BtnCreate {
            get {
                return ResourceManager.GetString("BtnCreate", resourceCulture);
            }
        }
        
        public static string BtnDelete {
            get {
                return ResourceManager.GetString("BtnDelete", resourceCulture);
            }
        }
        
        public static string BtnDetails {
            get {
                return ResourceManager.GetString("BtnDetails", resourceCulture);
            }
        }
        
        public static string BtnEdit {
            get {
                return ResourceManager.GetString("BtnEdit", resourceCulture);
            }
        }
        
        public static string BtnGoBack {
            get {
                return ResourceManager.GetString("BtnGoBack", resourceCulture);
            }
        }
        
        public static string BtnLogIn {
            get {
                return ResourceManager.GetString("BtnLogIn", resourceCulture);
            }
        }
        
        public static string BtnOk {
            get {
                return ResourceManager.GetString("BtnOk", resourceCulture);
            }
        }
        
        public static string BtnRegister {
            get {
                return ResourceManager.GetString("BtnRegister", resourceCulture);
            }
        }
        
        public static string BtnReset {
            get {
                return ResourceManager.GetString("BtnReset", resourceCulture);
            }
        }
        
        public static string BtnResetPassword {
            get {
                return ResourceManager.GetString("BtnResetPassword", resourceCulture);
            }
        }
        
        public static string BtnSave {
            get {
                return ResourceManager.GetString("BtnSave", resourceCulture);
            }
        }
        
        public static string btnTryAgain {
            get {
                return ResourceManager.GetString("btnTryAgain", resourceCulture);
            }
        }
        
        public static string ButtonAddToFavs {
            get {
                return ResourceManager.GetString("ButtonAddToFavs", resourceCulture);
            }
        }
        
        public static string ButtonCancel {
            get {
                return ResourceManager.GetString("ButtonCancel", resourceCulture);
            }
        }
        
        public static string ButtonConnect {
            get {
                return ResourceManager.GetString("ButtonConnect", resourceCulture);
            }
        }
        
        public static string ButtonFindYourSalon {
            get {
                return ResourceManager.GetString("ButtonFindYourSalon", resourceCulture);
            }
        }
        
        public static string ButtonGotIt {
            get {
                return ResourceManager.GetString("ButtonGotIt", resourceCulture);
            }
        }
        
        public static string ButtonHowToGetToUs {
            get {
                return ResourceManager.GetString("ButtonHowToGetToUs", resourceCulture);
            }
        }
        
        public static string ButtonLater {
            get {
                return ResourceManager.GetString("ButtonLater", resourceCulture);
            }
        }
        
        public static string ButtonNavigate {
            get {
                return ResourceManager.GetString("ButtonNavigate", resourceCulture);
            }
        }
        
        public static string ButtonOk {
            get {
                return ResourceManager.GetString("ButtonOk", resourceCulture);
            }
        }
        
        public static string ButtonProPartners {
            get {
                return ResourceManager.GetString("ButtonProPartners", resourceCulture);
            }
        }
        
        public static string ButtonProPpl {
            get {
                return ResourceManager.GetString("ButtonProPpl", resourceCulture);
            }
        }
        
        public static string ButtonProSalons {
            get {
                return ResourceManager.GetString("ButtonProSalons", resourceCulture);
            }
        }
        
        public static string ButtonRegionChange {
            get {
                return ResourceManager.GetString("ButtonRegionChange", resourceCulture);
            }
        }
        
        public static string By {
            get {
                return ResourceManager.GetString("By", resourceCulture);
            }
        }
        
        public static string ByDaysOfWeek {
            get {
                return ResourceManager.GetString("ByDaysOfWeek", resourceCulture);
            }
        }
        
        public static string Bye {
            get {
                return ResourceManager.GetString("Bye", resourceCulture);
            }
        }
        
        public static string Call {
            get {
                return ResourceManager.GetString("Call", resourceCulture);
            }
        }
        
        public static string Camera {
            get {
                return ResourceManager.GetString("Camera", resourceCulture);
            }
        }
        
        public static string CameraFull {
            get {
                return ResourceManager.GetString("CameraFull", resourceCulture);
            }
        }
        
        public static string CameraHelp {
            get {
                return ResourceManager.GetString("CameraHelp", resourceCulture);
            }
        }
        
        public static string CameraZoomHelp {
            get {
                return ResourceManager.GetString("CameraZoomHelp", resourceCulture);
            }
        }
        
        public static string Canceled {
            get {
                return ResourceManager.GetString("Canceled", resourceCulture);
            }
        }
        
        public static string CardProductFull_Fav_OnDown_ConfirmFavDelete {
            get {
                return ResourceManager.GetString("CardProductFull_Fav_OnDown_ConfirmFavDelete", resourceCulture);
            }
        }
        
        public static string CardProductFull_SetupCell_Ref {
            get {
                return ResourceManager.GetString("CardProductFull_SetupCell_Ref", resourceCulture);
            }
        }
        
        public static string Categories {
            get {
                return ResourceManager.GetString("Categories", resourceCulture);
            }
        }
        
        public static string Category {
            get {
                return ResourceManager.GetString("Category", resourceCulture);
            }
        }
        
        public static string CatNewsSlider {
            get {
                return ResourceManager.GetString("CatNewsSlider", resourceCulture);
            }
        }
        
        public static string CatRoot {
            get {
                return ResourceManager.GetString("CatRoot", resourceCulture);
            }
        }
        
        public static string CatRoot2 {
            get {
                return ResourceManager.GetString("CatRoot2", resourceCulture);
            }
        }
        
        public static string CatSecRoot {
            get {
                return ResourceManager.GetString("CatSecRoot", resourceCulture);
            }
        }
        
        public static string Centers {
            get {
                return ResourceManager.GetString("Centers", resourceCulture);
            }
        }
        
        public static string CEOSiteDesc {
            get {
                return ResourceManager.GetString("CEOSiteDesc", resourceCulture);
            }
        }
        
        public static string Championship {
            get {
                return ResourceManager.GetString("Championship", resourceCulture);
            }
        }
        
        public static string Change {
            get {
                return ResourceManager.GetString("Change", resourceCulture);
            }
        }
        
        public static string ChangeFormat {
            get {
                return ResourceManager.GetString("ChangeFormat", resourceCulture);
            }
        }
        
        public static string ChangesSaved {
            get {
                return ResourceManager.GetString("ChangesSaved", resourceCulture);
            }
        }
        
        public static string ChangeYourPassword {
            get {
                return ResourceManager.GetString("ChangeYourPassword", resourceCulture);
            }
        }
        
        public static string ChooseUnits {
            get {
                return ResourceManager.GetString("ChooseUnits", resourceCulture);
            }
        }
        
        public static string City {
            get {
                return ResourceManager.GetString("City", resourceCulture);
            }
        }
        
        public static string Class {
            get {
                return ResourceManager.GetString("Class", resourceCulture);
            }
        }
        
        public static string ClearList {
            get {
                return ResourceManager.GetString("ClearList", resourceCulture);
            }
        }
        
        public static string ClickHereToLogIn {
            get {
                return ResourceManager.GetString("ClickHereToLogIn", resourceCulture);
            }
        }
        
        public static string Clicks {
            get {
                return ResourceManager.GetString("Clicks", resourceCulture);
            }
        }
        
        public static string ClickToUploadOrDropFileHere {
            get {
                return ResourceManager.GetString("ClickToUploadOrDropFileHere", resourceCulture);
            }
        }
        
        public static string Client {
            get {
                return ResourceManager.GetString("Client", resourceCulture);
            }
        }
        
        public static string ClientControlPanel {
            get {
                return ResourceManager.GetString("ClientControlPanel", resourceCulture);
            }
        }
        
        public static string ClientGlobalSettings {
            get {
                return ResourceManager.GetString("ClientGlobalSettings", resourceCulture);
            }
        }
        
        public static string ClientId {
            get {
                return ResourceManager.GetString("ClientId", resourceCulture);
            }
        }
        
        public static string Coaches {
            get {
                return ResourceManager.GetString("Coaches", resourceCulture);
            }
        }
        
        public static string Code {
            get {
                return ResourceManager.GetString("Code", resourceCulture);
            }
        }
        
        public static string CodeFromSMS {
            get {
                return ResourceManager.GetString("CodeFromSMS", resourceCulture);
            }
        }
        
        public static string Collapse {
            get {
                return ResourceManager.GetString("Collapse", resourceCulture);
            }
        }
        
        public static string Color {
            get {
                return ResourceManager.GetString("Color", resourceCulture);
            }
        }
        
        public static string CompanyInfo {
            get {
                return ResourceManager.GetString("CompanyInfo", resourceCulture);
            }
        }
        
        public static string CompanyLogo {
            get {
                return ResourceManager.GetString("CompanyLogo", resourceCulture);
            }
        }
        
        public static string ConfirmationPending {
            get {
                return ResourceManager.GetString("ConfirmationPending", resourceCulture);
            }
        }
        
        public static string ConfirmationPendingTitle {
            get {
                return ResourceManager.GetString("ConfirmationPendingTitle", resourceCulture);
            }
        }
        
        public static string ConfirmDelete {
            get {
                return ResourceManager.GetString("ConfirmDelete", resourceCulture);
            }
        }
        
        public static string ConfirmExport {
            get {
                return ResourceManager.GetString("ConfirmExport", resourceCulture);
            }
        }
        
        public static string ConfirmPassword {
            get {
                return ResourceManager.GetString("ConfirmPassword", resourceCulture);
            }
        }
        
        public static string Confirned {
            get {
                return ResourceManager.GetString("Confirned", resourceCulture);
            }
        }
        
        public static string ConnectionError {
            get {
                return ResourceManager.GetString("ConnectionError", resourceCulture);
            }
        }
        
        public static string Conseil {
            get {
                return ResourceManager.GetString("Conseil", resourceCulture);
            }
        }
        
        public static string Contacts {
            get {
                return ResourceManager.GetString("Contacts", resourceCulture);
            }
        }
        
        public static string ContactUs {
            get {
                return ResourceManager.GetString("ContactUs", resourceCulture);
            }
        }
        
        public static string ContactUs2 {
            get {
                return ResourceManager.GetString("ContactUs2", resourceCulture);
            }
        }
        
        public static string Contains {
            get {
                return ResourceManager.GetString("Contains", resourceCulture);
            }
        }
        
        public static string ContentLanguages {
            get {
                return ResourceManager.GetString("ContentLanguages", resourceCulture);
            }
        }
        
        public static string ControlPanel {
            get {
                return ResourceManager.GetString("ControlPanel", resourceCulture);
            }
        }
        
        public static string ControlPanelHtml {
            get {
                return ResourceManager.GetString("ControlPanelHtml", resourceCulture);
            }
        }
        
        public static string Correct {
            get {
                return ResourceManager.GetString("Correct", resourceCulture);
            }
        }
        
        public static string CorrectAnswersPercent {
            get {
                return ResourceManager.GetString("CorrectAnswersPercent", resourceCulture);
            }
        }
        
        public static string Country {
            get {
                return ResourceManager.GetString("Country", resourceCulture);
            }
        }
        
        public static string CouponPercent {
            get {
                return ResourceManager.GetString("CouponPercent", resourceCulture);
            }
        }
        
        public static string CreateANewAccount {
            get {
                return ResourceManager.GetString("CreateANewAccount", resourceCulture);
            }
        }
        
        public static string CreateAPassword {
            get {
                return ResourceManager.GetString("CreateAPassword", resourceCulture);
            }
        }
        
        public static string CreateExportFor {
            get {
                return ResourceManager.GetString("CreateExportFor", resourceCulture);
            }
        }
        
        public static string CreateNew {
            get {
                return ResourceManager.GetString("CreateNew", resourceCulture);
            }
        }
        
        public static string CreateTitle {
            get {
                return ResourceManager.GetString("CreateTitle", resourceCulture);
            }
        }
        
        public static string CustomerConnectResult_Approved {
            get {
                return ResourceManager.GetString("CustomerConnectResult_Approved", resourceCulture);
            }
        }
        
        public static string CustomerConnectResult_Denied {
            get {
                return ResourceManager.GetString("CustomerConnectResult_Denied", resourceCulture);
            }
        }
        
        public static string CustomerConnectResult_NetworkError {
            get {
                return ResourceManager.GetString("CustomerConnectResult_NetworkError", resourceCulture);
            }
        }
        
        public static string CustomerConnectResult_Pending {
            get {
                return ResourceManager.GetString("CustomerConnectResult_Pending", resourceCulture);
            }
        }
        
        public static string CustomerConnectResult_UnknownError {
            get {
                return ResourceManager.GetString("CustomerConnectResult_UnknownError", resourceCulture);
            }
        }
        
        public static string CustomerConnectResult_Used {
            get {
                return ResourceManager.GetString("CustomerConnectResult_Used", resourceCulture);
            }
        }
        
        public static string DaysOfWeek_Friday {
            get {
                return ResourceManager.GetString("DaysOfWeek_Friday", resourceCulture);
            }
        }
        
        public static string DaysOfWeek_Monday {
            get {
                return ResourceManager.GetString("DaysOfWeek_Monday", resourceCulture);
            }
        }
        
        public static string DaysOfWeek_Saturday {
            get {
                return ResourceManager.GetString("DaysOfWeek_Saturday", resourceCulture);
            }
        }
        
        public static string DaysOfWeek_Sunday {
            get {
                return ResourceManager.GetString("DaysOfWeek_Sunday", resourceCulture);
            }
        }
        
        public static string DaysOfWeek_Thursday {
            get {
                return ResourceManager.GetString("DaysOfWeek_Thursday", resourceCulture);
            }
        }
        
        public static string DaysOfWeek_Tuesday {
            get {
                return ResourceManager.GetString("DaysOfWeek_Tuesday", resourceCulture);
            }
        }
        
        public static string DaysOfWeek_Wednesday {
            get {
                return ResourceManager.GetString("DaysOfWeek_Wednesday", resourceCulture);
            }
        }
        
        public static string DbNews_ImageToBeShownInTheNews {
            get {
                return ResourceManager.GetString("DbNews_ImageToBeShownInTheNews", resourceCulture);
            }
        }
        
        public static string DbNews_LanguageAreaTheNewsWillBeShownIn {
            get {
                return ResourceManager.GetString("DbNews_LanguageAreaTheNewsWillBeShownIn", resourceCulture);
            }
        }
        
        public static string DbNews_NewsText {
            get {
                return ResourceManager.GetString("DbNews_NewsText", resourceCulture);
            }
        }
        
        public static string DbNews_UrlProductCodeEtc {
            get {
                return ResourceManager.GetString("DbNews_UrlProductCodeEtc", resourceCulture);
            }
        }
        
        public static string DbNews_WhatToDoWhenNewsFrameIsClickedInApp {
            get {
                return ResourceManager.GetString("DbNews_WhatToDoWhenNewsFrameIsClickedInApp", resourceCulture);
            }
        }
        
        public static string DeleteTitle {
            get {
                return ResourceManager.GetString("DeleteTitle", resourceCulture);
            }
        }
        
        public static string Denied {
            get {
                return ResourceManager.GetString("Denied", resourceCulture);
            }
        }
        
        public static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        public static string DescriptionEN {
            get {
                return ResourceManager.GetString("DescriptionEN", resourceCulture);
            }
        }
        
        public static string DescriptionFR {
            get {
                return ResourceManager.GetString("DescriptionFR", resourceCulture);
            }
        }
        
        public static string DescriptionRU {
            get {
                return ResourceManager.GetString("DescriptionRU", resourceCulture);
            }
        }
        
        public static string Desktop {
            get {
                return ResourceManager.GetString("Desktop", resourceCulture);
            }
        }
        
        public static string Details {
            get {
                return ResourceManager.GetString("Details", resourceCulture);
            }
        }
        
        public static string Dev {
            get {
                return ResourceManager.GetString("Dev", resourceCulture);
            }
        }
        
        public static string DevicesTotal {
            get {
                return ResourceManager.GetString("DevicesTotal", resourceCulture);
            }
        }
        
        public static string DidYouRememberYourOLDPassword {
            get {
                return ResourceManager.GetString("DidYouRememberYourOLDPassword", resourceCulture);
            }
        }
        
        public static string DidYouRememberYourPassword {
            get {
                return ResourceManager.GetString("DidYouRememberYourPassword", resourceCulture);
            }
        }
        
        public static string DifficultyLevel {
            get {
                return ResourceManager.GetString("DifficultyLevel", resourceCulture);
            }
        }
        
        public static string Disable {
            get {
                return ResourceManager.GetString("Disable", resourceCulture);
            }
        }
        
        public static string Disabled {
            get {
                return ResourceManager.GetString("Disabled", resourceCulture);
            }
        }
        
        public static string DisabledEntryDesc {
            get {
                return ResourceManager.GetString("DisabledEntryDesc", resourceCulture);
            }
        }
        
        public static string Discount {
            get {
                return ResourceManager.GetString("Discount", resourceCulture);
            }
        }
        
        public static string DisplayedOverOurContacts {
            get {
                return ResourceManager.GetString("DisplayedOverOurContacts", resourceCulture);
            }
        }
        
        public static string DividerOr {
            get {
                return ResourceManager.GetString("DividerOr", resourceCulture);
            }
        }
        
        public static string DoNotSave {
            get {
                return ResourceManager.GetString("DoNotSave", resourceCulture);
            }
        }
        
        public static string DonTHaveTheRights {
            get {
                return ResourceManager.GetString("DonTHaveTheRights", resourceCulture);
            }
        }
        
        public static string DoYouHaveAnAccount {
            get {
                return ResourceManager.GetString("DoYouHaveAnAccount", resourceCulture);
            }
        }
        
        public static string DoYouWantUsToGPS {
            get {
                return ResourceManager.GetString("DoYouWantUsToGPS", resourceCulture);
            }
        }
        
        public static string DragAndDropEventsOnTheCalendar {
            get {
                return ResourceManager.GetString("DragAndDropEventsOnTheCalendar", resourceCulture);
            }
        }
        
        public static string EditedBy {
            get {
                return ResourceManager.GetString("EditedBy", resourceCulture);
            }
        }
        
        public static string EditedTime {
            get {
                return ResourceManager.GetString("EditedTime", resourceCulture);
            }
        }
        
        public static string EditEvent {
            get {
                return ResourceManager.GetString("EditEvent", resourceCulture);
            }
        }
        
        public static string EditorSNotesInternalUseOnly {
            get {
                return ResourceManager.GetString("EditorSNotesInternalUseOnly", resourceCulture);
            }
        }
        
        public static string EditPresets {
            get {
                return ResourceManager.GetString("EditPresets", resourceCulture);
            }
        }
        
        public static string EditTitle {
            get {
                return ResourceManager.GetString("EditTitle", resourceCulture);
            }
        }
        
        public static string Email {
            get {
                return ResourceManager.GetString("Email", resourceCulture);
            }
        }
        
        public static string EmailAlreadyTaken {
            get {
                return ResourceManager.GetString("EmailAlreadyTaken", resourceCulture);
            }
        }
        
        public static string EmailConfirmed {
            get {
                return ResourceManager.GetString("EmailConfirmed", resourceCulture);
            }
        }
        
        public static string EmailCreateAccBody {
            get {
                return ResourceManager.GetString("EmailCreateAccBody", resourceCulture);
            }
        }
        
        public static string EmailCreateAccSubject {
            get {
                return ResourceManager.GetString("EmailCreateAccSubject", resourceCulture);
            }
        }
        
        public static string EmailFrom {
            get {
                return ResourceManager.GetString("EmailFrom", resourceCulture);
            }
        }
        
        public static string Enable {
            get {
                return ResourceManager.GetString("Enable", resourceCulture);
            }
        }
        
        public static string Enabled {
            get {
                return ResourceManager.GetString("Enabled", resourceCulture);
            }
        }
        
        public static string EnabledModules {
            get {
                return ResourceManager.GetString("EnabledModules", resourceCulture);
            }
        }
        
        public static string EndEvent {
            get {
                return ResourceManager.GetString("EndEvent", resourceCulture);
            }
        }
        
        public static string Enter2LettersLanguageCodes {
            get {
                return ResourceManager.GetString("Enter2LettersLanguageCodes", resourceCulture);
            }
        }
        
        public static string EnterReason {
            get {
                return ResourceManager.GetString("EnterReason", resourceCulture);
            }
        }
        
        public static string EnterString {
            get {
                return ResourceManager.GetString("EnterString", resourceCulture);
            }
        }
        
        public static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        public static string ErrorCannotNavigate {
            get {
                return ResourceManager.GetString("ErrorCannotNavigate", resourceCulture);
            }
        }
        
        public static string ErrorConnection {
            get {
                return ResourceManager.GetString("ErrorConnection", resourceCulture);
            }
        }
        
        public static string ErrorConnNews {
            get {
                return ResourceManager.GetString("ErrorConnNews", resourceCulture);
            }
        }
        
        public static string ErrorConnRegions {
            get {
                return ResourceManager.GetString("ErrorConnRegions", resourceCulture);
            }
        }
        
        public static string ErrorConnSalons {
            get {
                return ResourceManager.GetString("ErrorConnSalons", resourceCulture);
            }
        }
        
        public static string ErrorConSalon {
            get {
                return ResourceManager.GetString("ErrorConSalon", resourceCulture);
            }
        }
        
        public static string ErrorNotFound {
            get {
                return ResourceManager.GetString("ErrorNotFound", resourceCulture);
            }
        }
        
        public static string ErrorPleaseCheckRequirementsForFieldsBelow {
            get {
                return ResourceManager.GetString("ErrorPleaseCheckRequirementsForFieldsBelow", resourceCulture);
            }
        }
        
        public static string ErrorTitle {
            get {
                return ResourceManager.GetString("ErrorTitle", resourceCulture);
            }
        }
        
        public static string ErrorUnknown {
            get {
                return ResourceManager.GetString("ErrorUnknown", resourceCulture);
            }
        }
        
        public static string EventCard {
            get {
                return ResourceManager.GetString("EventCard", resourceCulture);
            }
        }
        
        public static string EventDetails {
            get {
                return ResourceManager.GetString("EventDetails", resourceCulture);
            }
        }
        
        public static string Events {
            get {
                return ResourceManager.GetString("Events", resourceCulture);
            }
        }
        
        public static string EventsElements {
            get {
                return ResourceManager.GetString("EventsElements", resourceCulture);
            }
        }
        
        public static string EventType {
            get {
                return ResourceManager.GetString("EventType", resourceCulture);
            }
        }
        
        public static string ExcludeQuestionsWithTags {
            get {
                return ResourceManager.GetString("ExcludeQuestionsWithTags", resourceCulture);
            }
        }
        
        public static string Exit {
            get {
                return ResourceManager.GetString("Exit", resourceCulture);
            }
        }
        
        public static string Expand {
            get {
                return ResourceManager.GetString("Expand", resourceCulture);
            }
        }
        
        public static string ExplainDate_Today {
            get {
                return ResourceManager.GetString("ExplainDate_Today", resourceCulture);
            }
        }
        
        public static string ExplainDate_Tomm {
            get {
                return ResourceManager.GetString("ExplainDate_Tomm", resourceCulture);
            }
        }
        
        public static string ExplainDate_X {
            get {
                return ResourceManager.GetString("ExplainDate_X", resourceCulture);
            }
        }
        
        public static string ExplainDate_X1 {
            get {
                return ResourceManager.GetString("ExplainDate_X1", resourceCulture);
            }
        }
        
        public static string ExplainDate_X2 {
            get {
                return ResourceManager.GetString("ExplainDate_X2", resourceCulture);
            }
        }
        
        public static string ExplainDateWithInterval {
            get {
                return ResourceManager.GetString("ExplainDateWithInterval", resourceCulture);
            }
        }
        
        public static string ExplainSeconds_0 {
            get {
                return ResourceManager.GetString("ExplainSeconds_0", resourceCulture);
            }
        }
        
        public static string ExplainSeconds_1 {
            get {
                return ResourceManager.GetString("ExplainSeconds_1", resourceCulture);
            }
        }
        
        public static string ExplainSeconds_X {
            get {
                return ResourceManager.GetString("ExplainSeconds_X", resourceCulture);
            }
        }
        
        public static string ExplainSeconds_X1 {
            get {
                return ResourceManager.GetString("ExplainSeconds_X1", resourceCulture);
            }
        }
        
        public static string ExplainSeconds_X2 {
            get {
                return ResourceManager.GetString("ExplainSeconds_X2", resourceCulture);
            }
        }
        
        public static string Export {
            get {
                return ResourceManager.GetString("Export", resourceCulture);
            }
        }
        
        public static string ExportedBy {
            get {
                return ResourceManager.GetString("ExportedBy", resourceCulture);
            }
        }
        
        public static string ExportedTime {
            get {
                return ResourceManager.GetString("ExportedTime", resourceCulture);
            }
        }
        
        public static string Exporting {
            get {
                return ResourceManager.GetString("Exporting", resourceCulture);
            }
        }
        
        public static string Exports {
            get {
                return ResourceManager.GetString("Exports", resourceCulture);
            }
        }
        
        public static string ExportsController_Index_ExportComplete {
            get {
                return ResourceManager.GetString("ExportsController_Index_ExportComplete", resourceCulture);
            }
        }
        
        public static string ExportSection {
            get {
                return ResourceManager.GetString("ExportSection", resourceCulture);
            }
        }
        
        public static string ExportType {
            get {
                return ResourceManager.GetString("ExportType", resourceCulture);
            }
        }
        
        public static string ExternalLogins {
            get {
                return ResourceManager.GetString("ExternalLogins", resourceCulture);
            }
        }
        
        public static string Face {
            get {
                return ResourceManager.GetString("Face", resourceCulture);
            }
        }
        
        public static string Facebook {
            get {
                return ResourceManager.GetString("Facebook", resourceCulture);
            }
        }
        
        public static string FailedToVerifyCode {
            get {
                return ResourceManager.GetString("FailedToVerifyCode", resourceCulture);
            }
        }
        
        public static string FastLoginWith {
            get {
                return ResourceManager.GetString("FastLoginWith", resourceCulture);
            }
        }
        
        public static string FavDescBlabla {
            get {
                return ResourceManager.GetString("FavDescBlabla", resourceCulture);
            }
        }
        
        public static string FavGratz {
            get {
                return ResourceManager.GetString("FavGratz", resourceCulture);
            }
        }
        
        public static string Favorite {
            get {
                return ResourceManager.GetString("Favorite", resourceCulture);
            }
        }
        
        public static string FavoriteEmpty1 {
            get {
                return ResourceManager.GetString("FavoriteEmpty1", resourceCulture);
            }
        }
        
        public static string FavoriteEmpty2 {
            get {
                return ResourceManager.GetString("FavoriteEmpty2", resourceCulture);
            }
        }
        
        public static string FavReplaceConfirm {
            get {
                return ResourceManager.GetString("FavReplaceConfirm", resourceCulture);
            }
        }
        
        public static string FeaturedImage {
            get {
                return ResourceManager.GetString("FeaturedImage", resourceCulture);
            }
        }
        
        public static string FieldMustBeUnique {
            get {
                return ResourceManager.GetString("FieldMustBeUnique", resourceCulture);
            }
        }
        
        public static string FilmNotes_Kodak {
            get {
                return ResourceManager.GetString("FilmNotes_Kodak", resourceCulture);
            }
        }
        
        public static string Films {
            get {
                return ResourceManager.GetString("Films", resourceCulture);
            }
        }
        
        public static string Filters {
            get {
                return ResourceManager.GetString("Filters", resourceCulture);
            }
        }
        
        public static string FirstName {
            get {
                return ResourceManager.GetString("FirstName", resourceCulture);
            }
        }
        
        public static string ForBookingOnly {
            get {
                return ResourceManager.GetString("ForBookingOnly", resourceCulture);
            }
        }
        
        public static string ForgotYourPassword {
            get {
                return ResourceManager.GetString("ForgotYourPassword", resourceCulture);
            }
        }
        
        public static string Format {
            get {
                return ResourceManager.GetString("Format", resourceCulture);
            }
        }
        
        public static string FullName {
            get {
                return ResourceManager.GetString("FullName", resourceCulture);
            }
        }
        
        public static string Galleries {
            get {
                return ResourceManager.GetString("Galleries", resourceCulture);
            }
        }
        
        public static string Gallery {
            get {
                return ResourceManager.GetString("Gallery", resourceCulture);
            }
        }
        
        public static string GenerateDropDowns_Unknown {
            get {
                return ResourceManager.GetString("GenerateDropDowns_Unknown", resourceCulture);
            }
        }
        
        public static string GettingGPSCoords {
            get {
                return ResourceManager.GetString("GettingGPSCoords", resourceCulture);
            }
        }
        
        public static string Goalkeepers {
            get {
                return ResourceManager.GetString("Goalkeepers", resourceCulture);
            }
        }
        
        public static string GoBack {
            get {
                return ResourceManager.GetString("GoBack", resourceCulture);
            }
        }
        
        public static string GotoProducts {
            get {
                return ResourceManager.GetString("GotoProducts", resourceCulture);
            }
        }
        
        public static string GPSPermissionsNeedOn {
            get {
                return ResourceManager.GetString("GPSPermissionsNeedOn", resourceCulture);
            }
        }
        
        public static string GPSPleaseTurnOn {
            get {
                return ResourceManager.GetString("GPSPleaseTurnOn", resourceCulture);
            }
        }
        
        public static string GPSPleaseTurnOniOS {
            get {
                return ResourceManager.GetString("GPSPleaseTurnOniOS", resourceCulture);
            }
        }
        
        public static string Hello {
            get {
                return ResourceManager.GetString("Hello", resourceCulture);
            }
        }
        
        public static string HelpAllowToBeExportedForMobileAppOrNot {
            get {
                return ResourceManager.GetString("HelpAllowToBeExportedForMobileAppOrNot", resourceCulture);
            }
        }
        
        public static string HelpCalculator {
            get {
                return ResourceManager.GetString("HelpCalculator", resourceCulture);
            }
        }
        
        public static string HowToBuyNotFound {
            get {
                return ResourceManager.GetString("HowToBuyNotFound", resourceCulture);
            }
        }
        
        public static string HowToBuyProducts {
            get {
                return ResourceManager.GetString("HowToBuyProducts", resourceCulture);
            }
        }
        
        public static string HowToGet {
            get {
                return ResourceManager.GetString("HowToGet", resourceCulture);
            }
        }
        
        public static string HowToGetThereMetroTitle {
            get {
                return ResourceManager.GetString("HowToGetThereMetroTitle", resourceCulture);
            }
        }
        
        public static string HowToUse {
            get {
                return ResourceManager.GetString("HowToUse", resourceCulture);
            }
        }
        
        public static string ILike {
            get {
                return ResourceManager.GetString("ILike", resourceCulture);
            }
        }
        
        public static string Image {
            get {
                return ResourceManager.GetString("Image", resourceCulture);
            }
        }
        
        public static string ImageHeight {
            get {
                return ResourceManager.GetString("ImageHeight", resourceCulture);
            }
        }
        
        public static string ImageURL {
            get {
                return ResourceManager.GetString("ImageURL", resourceCulture);
            }
        }
        
        public static string ImageURLForMini {
            get {
                return ResourceManager.GetString("ImageURLForMini", resourceCulture);
            }
        }
        
        public static string ImageWidth {
            get {
                return ResourceManager.GetString("ImageWidth", resourceCulture);
            }
        }
        
        public static string Import {
            get {
                return ResourceManager.GetString("Import", resourceCulture);
            }
        }
        
        public static string Inactive {
            get {
                return ResourceManager.GetString("Inactive", resourceCulture);
            }
        }
        
        public static string IncludeQuestionsWithTags {
            get {
                return ResourceManager.GetString("IncludeQuestionsWithTags", resourceCulture);
            }
        }
        
        public static string IncludeQuestionsWithTagsDesc {
            get {
                return ResourceManager.GetString("IncludeQuestionsWithTagsDesc", resourceCulture);
            }
        }
        
        public static string IncorrectEmailAddressOrPhoneNumber {
            get {
                return ResourceManager.GetString("IncorrectEmailAddressOrPhoneNumber", resourceCulture);
            }
        }
        
        public static string Information {
            get {
                return ResourceManager.GetString("Information", resourceCulture);
            }
        }
        
        public static string InRegion {
            get {
                return ResourceManager.GetString("InRegion", resourceCulture);
            }
        }
        
        public static string InSection {
            get {
                return ResourceManager.GetString("InSection", resourceCulture);
            }
        }
        
        public static string InsertEventName {
            get {
                return ResourceManager.GetString("InsertEventName", resourceCulture);
            }
        }
        
        public static string Instagram {
            get {
                return ResourceManager.GetString("Instagram", resourceCulture);
            }
        }
        
        public static string InternationalTitlesLanguage {
            get {
                return ResourceManager.GetString("InternationalTitlesLanguage", resourceCulture);
            }
        }
        
        public static string INTHECATEGORY {
            get {
                return ResourceManager.GetString("INTHECATEGORY", resourceCulture);
            }
        }
        
        public static string iOSTabsStartup_Setup_Favorites {
            get {
                return ResourceManager.GetString("iOSTabsStartup_Setup_Favorites", resourceCulture);
            }
        }
        
        public static string iOSTabsStartup_Setup_MyPreferences {
            get {
                return ResourceManager.GetString("iOSTabsStartup_Setup_MyPreferences", resourceCulture);
            }
        }
        
        public static string iOSTabsStartup_Setup_WhereToFind {
            get {
                return ResourceManager.GetString("iOSTabsStartup_Setup_WhereToFind", resourceCulture);
            }
        }
        
        public static string iRegion {
            get {
                return ResourceManager.GetString("iRegion", resourceCulture);
            }
        }
        
        public static string iSalonList {
            get {
                return ResourceManager.GetString("iSalonList", resourceCulture);
            }
        }
        
        public static string ItemAddedToWishList {
            get {
                return ResourceManager.GetString("ItemAddedToWishList", resourceCulture);
            }
        }
        
        public static string Items {
            get {
                return ResourceManager.GetString("Items", resourceCulture);
            }
        }
        
        public static string Key {
            get {
                return ResourceManager.GetString("Key", resourceCulture);
            }
        }
        
        public static string KeyHint {
            get {
                return ResourceManager.GetString("KeyHint", resourceCulture);
            }
        }
        
        public static string Keywords {
            get {
                return ResourceManager.GetString("Keywords", resourceCulture);
            }
        }
        
        public static string km {
            get {
                return ResourceManager.GetString("km", resourceCulture);
            }
        }
        
        public static string LandingEnterHere {
            get {
                return ResourceManager.GetString("LandingEnterHere", resourceCulture);
            }
        }
        
        public static string LandingForClients {
            get {
                return ResourceManager.GetString("LandingForClients", resourceCulture);
            }
        }
        
        public static string Lang {
            get {
                return ResourceManager.GetString("Lang", resourceCulture);
            }
        }
        
        public static string LangCode {
            get {
                return ResourceManager.GetString("LangCode", resourceCulture);
            }
        }
        
        public static string LangDesc {
            get {
                return ResourceManager.GetString("LangDesc", resourceCulture);
            }
        }
        
        public static string Language {
            get {
                return ResourceManager.GetString("Language", resourceCulture);
            }
        }
        
        public static string LastName {
            get {
                return ResourceManager.GetString("LastName", resourceCulture);
            }
        }
        
        public static string LatestMobileAppVersion {
            get {
                return ResourceManager.GetString("LatestMobileAppVersion", resourceCulture);
            }
        }
        
        public static string LearnMore {
            get {
                return ResourceManager.GetString("LearnMore", resourceCulture);
            }
        }
        
        public static string LensesFor {
            get {
                return ResourceManager.GetString("LensesFor", resourceCulture);
            }
        }
        
        public static string Level {
            get {
                return ResourceManager.GetString("Level", resourceCulture);
            }
        }
        
        public static string LinkMoreInfo {
            get {
                return ResourceManager.GetString("LinkMoreInfo", resourceCulture);
            }
        }
        
        public static string Links {
            get {
                return ResourceManager.GetString("Links", resourceCulture);
            }
        }
        
        public static string List {
            get {
                return ResourceManager.GetString("List", resourceCulture);
            }
        }
        
        public static string Loading {
            get {
                return ResourceManager.GetString("Loading", resourceCulture);
            }
        }
        
        public static string LoadingOriginalImage {
            get {
                return ResourceManager.GetString("LoadingOriginalImage", resourceCulture);
            }
        }
        
        public static string LogIn {
            get {
                return ResourceManager.GetString("LogIn", resourceCulture);
            }
        }
        
        public static string LoginFailure {
            get {
                return ResourceManager.GetString("LoginFailure", resourceCulture);
            }
        }
        
        public static string Mail {
            get {
                return ResourceManager.GetString("Mail", resourceCulture);
            }
        }
        
        public static string MailSubjectResetPassword {
            get {
                return ResourceManager.GetString("MailSubjectResetPassword", resourceCulture);
            }
        }
        
        public static string Manage {
            get {
                return ResourceManager.GetString("Manage", resourceCulture);
            }
        }
        
        public static string ManageAccount {
            get {
                return ResourceManager.GetString("ManageAccount", resourceCulture);
            }
        }
        
        public static string Management {
            get {
                return ResourceManager.GetString("Management", resourceCulture);
            }
        }
        
        public static string ManageYourExternalLogins {
            get {
                return ResourceManager.GetString("ManageYourExternalLogins", resourceCulture);
            }
        }
        
        public static string MapCenterX {
            get {
                return ResourceManager.GetString("MapCenterX", resourceCulture);
            }
        }
        
        public static string MapCenterY {
            get {
                return ResourceManager.GetString("MapCenterY", resourceCulture);
            }
        }
        
        public static string MapX {
            get {
                return ResourceManager.GetString("MapX", resourceCulture);
            }
        }
        
        public static string MapZoom {
            get {
                return ResourceManager.GetString("MapZoom", resourceCulture);
            }
        }
        
        public static string maskSentToDevices {
            get {
                return ResourceManager.GetString("maskSentToDevices", resourceCulture);
            }
        }
        
        public static string MaxPrizes {
            get {
                return ResourceManager.GetString("MaxPrizes", resourceCulture);
            }
        }
        
        public static string MenuPageAbout {
            get {
                return ResourceManager.GetString("MenuPageAbout", resourceCulture);
            }
        }
        
        public static string MenuPageContacts {
            get {
                return ResourceManager.GetString("MenuPageContacts", resourceCulture);
            }
        }
        
        public static string MenuPageHome {
            get {
                return ResourceManager.GetString("MenuPageHome", resourceCulture);
            }
        }
        
        public static string MenuPageNews {
            get {
                return ResourceManager.GetString("MenuPageNews", resourceCulture);
            }
        }
        
        public static string MenuPageSalons {
            get {
                return ResourceManager.GetString("MenuPageSalons", resourceCulture);
            }
        }
        
        public static string MenuProducts {
            get {
                return ResourceManager.GetString("MenuProducts", resourceCulture);
            }
        }
        
        public static string MenuProductsShort {
            get {
                return ResourceManager.GetString("MenuProductsShort", resourceCulture);
            }
        }
        
        public static string MenuSomeMore {
            get {
                return ResourceManager.GetString("MenuSomeMore", resourceCulture);
            }
        }
        
        public static string MessagableDevicesTotal {
            get {
                return ResourceManager.GetString("MessagableDevicesTotal", resourceCulture);
            }
        }
        
        public static string MessageTextDesc {
            get {
                return ResourceManager.GetString("MessageTextDesc", resourceCulture);
            }
        }
        
        public static string Metro {
            get {
                return ResourceManager.GetString("Metro", resourceCulture);
            }
        }
        
        public static string Milliliters {
            get {
                return ResourceManager.GetString("Milliliters", resourceCulture);
            }
        }
        
        public static string Millisecs {
            get {
                return ResourceManager.GetString("Millisecs", resourceCulture);
            }
        }
        
        public static string MoreInfo {
            get {
                return ResourceManager.GetString("MoreInfo", resourceCulture);
            }
        }
        
        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        public static string NameTitle {
            get {
                return ResourceManager.GetString("NameTitle", resourceCulture);
            }
        }
        
        public static string NavigateTo {
            get {
                return ResourceManager.GetString("NavigateTo", resourceCulture);
            }
        }
        
        public static string NavigateToUrl {
            get {
                return ResourceManager.GetString("NavigateToUrl", resourceCulture);
            }
        }
        
        public static string NavigateToWww {
            get {
                return ResourceManager.GetString("NavigateToWww", resourceCulture);
            }
        }
        
        public static string NeedAllUsersRelog {
            get {
                return ResourceManager.GetString("NeedAllUsersRelog", resourceCulture);
            }
        }
        
        public static string NeedAllUsersRelogDesc {
            get {
                return ResourceManager.GetString("NeedAllUsersRelogDesc", resourceCulture);
            }
        }
        
        public static string Needed {
            get {
                return ResourceManager.GetString("Needed", resourceCulture);
            }
        }
        
        public static string NeedInternet {
            get {
                return ResourceManager.GetString("NeedInternet", resourceCulture);
            }
        }
        
        public static string NeedRelogUser {
            get {
                return ResourceManager.GetString("NeedRelogUser", resourceCulture);
            }
        }
        
        public static string New {
            get {
                return ResourceManager.GetString("New", resourceCulture);
            }
        }
        
        public static string NewPassword {
            get {
                return ResourceManager.GetString("NewPassword", resourceCulture);
            }
        }
        
        public static string News {
            get {
                return ResourceManager.GetString("News", resourceCulture);
            }
        }
        
        public static string NewsController_Create_ERRORUImageURLNotValid {
            get {
                return ResourceManager.GetString("NewsController_Create_ERRORUImageURLNotValid", resourceCulture);
            }
        }
        
        public static string NewsController_NewsController_ByRegion {
            get {
                return ResourceManager.GetString("NewsController_NewsController_ByRegion", resourceCulture);
            }
        }
        
        public static string NewsMenu {
            get {
                return ResourceManager.GetString("NewsMenu", resourceCulture);
            }
        }
        
        public static string NewsTitleDesc {
            get {
                return ResourceManager.GetString("NewsTitleDesc", resourceCulture);
            }
        }
        
        public static string NextCategory {
            get {
                return ResourceManager.GetString("NextCategory", resourceCulture);
            }
        }
        
        public static string NiftyGPS_AlertGPSisOff_TurnGPSOn {
            get {
                return ResourceManager.GetString("NiftyGPS_AlertGPSisOff_TurnGPSOn", resourceCulture);
            }
        }
        
        public static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        public static string NoAction {
            get {
                return ResourceManager.GetString("NoAction", resourceCulture);
            }
        }
        
        public static string NoLensAdded {
            get {
                return ResourceManager.GetString("NoLensAdded", resourceCulture);
            }
        }
        
        public static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        public static string NoPermissions {
            get {
                return ResourceManager.GetString("NoPermissions", resourceCulture);
            }
        }
        
        public static string NoRUTranslation {
            get {
                return ResourceManager.GetString("NoRUTranslation", resourceCulture);
            }
        }
        
        public static string NotAllowed {
            get {
                return ResourceManager.GetString("NotAllowed", resourceCulture);
            }
        }
        
        public static string Notes {
            get {
                return ResourceManager.GetString("Notes", resourceCulture);
            }
        }
        
        public static string NothingWasFound {
            get {
                return ResourceManager.GetString("NothingWasFound", resourceCulture);
            }
        }
        
        public static string NoTimeAvailable {
            get {
                return ResourceManager.GetString("NoTimeAvailable", resourceCulture);
            }
        }
        
        public static string NumDesc_Items_0 {
            get {
                return ResourceManager.GetString("NumDesc_Items_0", resourceCulture);
            }
        }
        
        public static string NumDesc_Items_1 {
            get {
                return ResourceManager.GetString("NumDesc_Items_1", resourceCulture);
            }
        }
        
        public static string NumDesc_Items_Format {
            get {
                return ResourceManager.GetString("NumDesc_Items_Format", resourceCulture);
            }
        }
        
        public static string NumDesc_Items_with0 {
            get {
                return ResourceManager.GetString("NumDesc_Items_with0", resourceCulture);
            }
        }
        
        public static string NumDesc_Items_with1 {
            get {
                return ResourceManager.GetString("NumDesc_Items_with1", resourceCulture);
            }
        }
        
        public static string NumDesc_Items_with2 {
            get {
                return ResourceManager.GetString("NumDesc_Items_with2", resourceCulture);
            }
        }
        
        public static string NumericDoubleDot {
            get {
                return ResourceManager.GetString("NumericDoubleDot", resourceCulture);
            }
        }
        
        public static string Object {
            get {
                return ResourceManager.GetString("Object", resourceCulture);
            }
        }
        
        public static string OfflineCompanyAddress {
            get {
                return ResourceManager.GetString("OfflineCompanyAddress", resourceCulture);
            }
        }
        
        public static string OfflineCompanyDesc {
            get {
                return ResourceManager.GetString("OfflineCompanyDesc", resourceCulture);
            }
        }
        
        public static string OfflineMapDesc {
            get {
                return ResourceManager.GetString("OfflineMapDesc", resourceCulture);
            }
        }
        
        public static string OnEditorSubmit_TextCannotBeEmptyForTheEnglishLanguage {
            get {
                return ResourceManager.GetString("OnEditorSubmit_TextCannotBeEmptyForTheEnglishLanguage", resourceCulture);
            }
        }
        
        public static string OnMap {
            get {
                return ResourceManager.GetString("OnMap", resourceCulture);
            }
        }
        
        public static string OnMapSalon {
            get {
                return ResourceManager.GetString("OnMapSalon", resourceCulture);
            }
        }
        
        public static string Oops {
            get {
                return ResourceManager.GetString("Oops", resourceCulture);
            }
        }
        
        public static string OpenBlogArticle {
            get {
                return ResourceManager.GetString("OpenBlogArticle", resourceCulture);
            }
        }
        
        public static string OpenProductInApp {
            get {
                return ResourceManager.GetString("OpenProductInApp", resourceCulture);
            }
        }
        
        public static string OpenPromoInApp {
            get {
                return ResourceManager.GetString("OpenPromoInApp", resourceCulture);
            }
        }
        
        public static string OptionScreenOn {
            get {
                return ResourceManager.GetString("OptionScreenOn", resourceCulture);
            }
        }
        
        public static string Order {
            get {
                return ResourceManager.GetString("Order", resourceCulture);
            }
        }
        
        public static string OrEnterYourCredentials {
            get {
                return ResourceManager.GetString("OrEnterYourCredentials", resourceCulture);
            }
        }
        
        public static string Organization {
            get {
                return ResourceManager.GetString("Organization", resourceCulture);
            }
        }
        
        public static string Organizations {
            get {
                return ResourceManager.GetString("Organizations", resourceCulture);
            }
        }
        
        public static string OrUploadFromDisk {
            get {
                return ResourceManager.GetString("OrUploadFromDisk", resourceCulture);
            }
        }
        
        public static string OrUseAnotherServiceToLogIn {
            get {
                return ResourceManager.GetString("OrUseAnotherServiceToLogIn", resourceCulture);
            }
        }
        
        public static string Other {
            get {
                return ResourceManager.GetString("Other", resourceCulture);
            }
        }
        
        public static string OtherCategories {
            get {
                return ResourceManager.GetString("OtherCategories", resourceCulture);
            }
        }
        
        public static string OurChoice {
            get {
                return ResourceManager.GetString("OurChoice", resourceCulture);
            }
        }
        
        public static string OurContacts {
            get {
                return ResourceManager.GetString("OurContacts", resourceCulture);
            }
        }
        
        public static string OutdatedMobileAppVersion {
            get {
                return ResourceManager.GetString("OutdatedMobileAppVersion", resourceCulture);
            }
        }
        
        public static string Overflow {
            get {
                return ResourceManager.GetString("Overflow", resourceCulture);
            }
        }
        
        public static string OwnerTitle {
            get {
                return ResourceManager.GetString("OwnerTitle", resourceCulture);
            }
        }
        
        public static string OwnerTitleShort {
            get {
                return ResourceManager.GetString("OwnerTitleShort", resourceCulture);
            }
        }
        
        public static string PageContactsInfo {
            get {
                return ResourceManager.GetString("PageContactsInfo", resourceCulture);
            }
        }
        
        public static string PageFavSalon {
            get {
                return ResourceManager.GetString("PageFavSalon", resourceCulture);
            }
        }
        
        public static string PageFindSalon {
            get {
                return ResourceManager.GetString("PageFindSalon", resourceCulture);
            }
        }
        
        public static string PageHowToGetThereInstructions {
            get {
                return ResourceManager.GetString("PageHowToGetThereInstructions", resourceCulture);
            }
        }
        
        public static string PageNewsTitle {
            get {
                return ResourceManager.GetString("PageNewsTitle", resourceCulture);
            }
        }
        
        public static string PageSalonList {
            get {
                return ResourceManager.GetString("PageSalonList", resourceCulture);
            }
        }
        
        public static string PageSalonList_SortList1_SortedByAlphabet {
            get {
                return ResourceManager.GetString("PageSalonList_SortList1_SortedByAlphabet", resourceCulture);
            }
        }
        
        public static string PageSalonList_SortList2_SortedByDistance {
            get {
                return ResourceManager.GetString("PageSalonList_SortList2_SortedByDistance", resourceCulture);
            }
        }
        
        public static string PageSalonListRegion {
            get {
                return ResourceManager.GetString("PageSalonListRegion", resourceCulture);
            }
        }
        
        public static string PageSalonsTitle {
            get {
                return ResourceManager.GetString("PageSalonsTitle", resourceCulture);
            }
        }
        
        public static string PageSettings_PageSettings_Version {
            get {
                return ResourceManager.GetString("PageSettings_PageSettings_Version", resourceCulture);
            }
        }
        
        public static string PageTitleSettings {
            get {
                return ResourceManager.GetString("PageTitleSettings", resourceCulture);
            }
        }
        
        public static string PageWishList_OnBtnClearList_ConfirmClearList {
            get {
                return ResourceManager.GetString("PageWishList_OnBtnClearList_ConfirmClearList", resourceCulture);
            }
        }
        
        public static string PageWishList_OnBtnShare_МойСписокЖеланийRALRIRIO {
            get {
                return ResourceManager.GetString("PageWishList_OnBtnShare_МойСписокЖеланийRALRIRIO", resourceCulture);
            }
        }
        
        public static string PageWishList_UpdateFavs_ToCatalogue {
            get {
                return ResourceManager.GetString("PageWishList_UpdateFavs_ToCatalogue", resourceCulture);
            }
        }
        
        public static string Parameters {
            get {
                return ResourceManager.GetString("Parameters", resourceCulture);
            }
        }
        
        public static string Parent {
            get {
                return ResourceManager.GetString("Parent", resourceCulture);
            }
        }
        
        public static string ParentElementToInsertCategoryInto {
            get {
                return ResourceManager.GetString("ParentElementToInsertCategoryInto", resourceCulture);
            }
        }
        
        public static string Parts {
            get {
                return ResourceManager.GetString("Parts", resourceCulture);
            }
        }
        
        public static string Password {
            get {
                return ResourceManager.GetString("Password", resourceCulture);
            }
        }
        
        public static string PasswordAndConfirmationPasswordDoNotMatch {
            get {
                return ResourceManager.GetString("PasswordAndConfirmationPasswordDoNotMatch", resourceCulture);
            }
        }
        
        public static string PatternUrl {
            get {
                return ResourceManager.GetString("PatternUrl", resourceCulture);
            }
        }
        
        public static string PermissionsError {
            get {
                return ResourceManager.GetString("PermissionsError", resourceCulture);
            }
        }
        
        public static string PhoneNumber {
            get {
                return ResourceManager.GetString("PhoneNumber", resourceCulture);
            }
        }
        
        public static string PleaseCheckYouDevice {
            get {
                return ResourceManager.GetString("PleaseCheckYouDevice", resourceCulture);
            }
        }
        
        public static string PleaseCheckYourEmailToResetYourPassword {
            get {
                return ResourceManager.GetString("PleaseCheckYourEmailToResetYourPassword", resourceCulture);
            }
        }
        
        public static string PleaseEnterAUserNameForThisSiteBelow {
            get {
                return ResourceManager.GetString("PleaseEnterAUserNameForThisSiteBelow", resourceCulture);
            }
        }
        
        public static string PleaseEnterMoreCharacters {
            get {
                return ResourceManager.GetString("PleaseEnterMoreCharacters", resourceCulture);
            }
        }
        
        public static string PleaseEnterYourNewPasswordBelow {
            get {
                return ResourceManager.GetString("PleaseEnterYourNewPasswordBelow", resourceCulture);
            }
        }
        
        public static string PleaseSaveThisRecordToBeAbleToAddSubRecords {
            get {
                return ResourceManager.GetString("PleaseSaveThisRecordToBeAbleToAddSubRecords", resourceCulture);
            }
        }
        
        public static string PleaseWait {
            get {
                return ResourceManager.GetString("PleaseWait", resourceCulture);
            }
        }
        
        public static string PlsConfirmExport {
            get {
                return ResourceManager.GetString("PlsConfirmExport", resourceCulture);
            }
        }
        
        public static string Popular {
            get {
                return ResourceManager.GetString("Popular", resourceCulture);
            }
        }
        
        public static string Preset {
            get {
                return ResourceManager.GetString("Preset", resourceCulture);
            }
        }
        
        public static string PressBACKOnceAgain {
            get {
                return ResourceManager.GetString("PressBACKOnceAgain", resourceCulture);
            }
        }
        
        public static string PrevCategory {
            get {
                return ResourceManager.GetString("PrevCategory", resourceCulture);
            }
        }
        
        public static string Price {
            get {
                return ResourceManager.GetString("Price", resourceCulture);
            }
        }
        
        public static string PriceDetails {
            get {
                return ResourceManager.GetString("PriceDetails", resourceCulture);
            }
        }
        
        public static string PriceDetailsDesc {
            get {
                return ResourceManager.GetString("PriceDetailsDesc", resourceCulture);
            }
        }
        
        public static string PriceMask {
            get {
                return ResourceManager.GetString("PriceMask", resourceCulture);
            }
        }
        
        public static string Priority {
            get {
                return ResourceManager.GetString("Priority", resourceCulture);
            }
        }
        
        public static string PriorityDesc {
            get {
                return ResourceManager.GetString("PriorityDesc", resourceCulture);
            }
        }
        
        public static string PrivacyPolicy {
            get {
                return ResourceManager.GetString("PrivacyPolicy", resourceCulture);
            }
        }
        
        public static string PrizesLeft {
            get {
                return ResourceManager.GetString("PrizesLeft", resourceCulture);
            }
        }
        
        public static string ProcessingYourBooking {
            get {
                return ResourceManager.GetString("ProcessingYourBooking", resourceCulture);
            }
        }
        
        public static string ProductElements {
            get {
                return ResourceManager.GetString("ProductElements", resourceCulture);
            }
        }
        
        public static string Products {
            get {
                return ResourceManager.GetString("Products", resourceCulture);
            }
        }
        
        public static string ProductsController_CreateDropdownList_ANYCAT {
            get {
                return ResourceManager.GetString("ProductsController_CreateDropdownList_ANYCAT", resourceCulture);
            }
        }
        
        public static string Profile {
            get {
                return ResourceManager.GetString("Profile", resourceCulture);
            }
        }
        
        public static string PromoAction {
            get {
                return ResourceManager.GetString("PromoAction", resourceCulture);
            }
        }
        
        public static string PromoActons {
            get {
                return ResourceManager.GetString("PromoActons", resourceCulture);
            }
        }
        
        public static string PromoPrizes {
            get {
                return ResourceManager.GetString("PromoPrizes", resourceCulture);
            }
        }
        
        public static string PromoStatus_Closed {
            get {
                return ResourceManager.GetString("PromoStatus_Closed", resourceCulture);
            }
        }
        
        public static string PromoStatus_Incoming {
            get {
                return ResourceManager.GetString("PromoStatus_Incoming", resourceCulture);
            }
        }
        
        public static string PromoStatus_Open {
            get {
                return ResourceManager.GetString("PromoStatus_Open", resourceCulture);
            }
        }
        
        public static string PromoStatus_Other {
            get {
                return ResourceManager.GetString("PromoStatus_Other", resourceCulture);
            }
        }
        
        public static string Published {
            get {
                return ResourceManager.GetString("Published", resourceCulture);
            }
        }
        
        public static string PushActiveUsers {
            get {
                return ResourceManager.GetString("PushActiveUsers", resourceCulture);
            }
        }
        
        public static string PushEngagedUsers {
            get {
                return ResourceManager.GetString("PushEngagedUsers", resourceCulture);
            }
        }
        
        public static string PushInactiveUsers {
            get {
                return ResourceManager.GetString("PushInactiveUsers", resourceCulture);
            }
        }
        
        public static string PushMessages {
            get {
                return ResourceManager.GetString("PushMessages", resourceCulture);
            }
        }
        
        public static string PushMessagesWereNotConfigured {
            get {
                return ResourceManager.GetString("PushMessagesWereNotConfigured", resourceCulture);
            }
        }
        
        public static string QRCodeImageUrl {
            get {
                return ResourceManager.GetString("QRCodeImageUrl", resourceCulture);
            }
        }
        
        public static string Question {
            get {
                return ResourceManager.GetString("Question", resourceCulture);
            }
        }
        
        public static string QuestionDurationTime {
            get {
                return ResourceManager.GetString("QuestionDurationTime", resourceCulture);
            }
        }
        
        public static string QuestionDurationTimeSecs {
            get {
                return ResourceManager.GetString("QuestionDurationTimeSecs", resourceCulture);
            }
        }
        
        public static string QuestionsTotal {
            get {
                return ResourceManager.GetString("QuestionsTotal", resourceCulture);
            }
        }
        
        public static string Quizz {
            get {
                return ResourceManager.GetString("Quizz", resourceCulture);
            }
        }
        
        public static string Quizzes {
            get {
                return ResourceManager.GetString("Quizzes", resourceCulture);
            }
        }
        
        public static string QuizzQuestionImageType_Avatar {
            get {
                return ResourceManager.GetString("QuizzQuestionImageType_Avatar", resourceCulture);
            }
        }
        
        public static string QuizzQuestionImageType_Normal {
            get {
                return ResourceManager.GetString("QuizzQuestionImageType_Normal", resourceCulture);
            }
        }
        
        public static string QuizzQuestionLevel_Easy {
            get {
                return ResourceManager.GetString("QuizzQuestionLevel_Easy", resourceCulture);
            }
        }
        
        public static string QuizzQuestionLevel_Hard {
            get {
                return ResourceManager.GetString("QuizzQuestionLevel_Hard", resourceCulture);
            }
        }
        
        public static string QuizzQuestionLevel_Normal {
            get {
                return ResourceManager.GetString("QuizzQuestionLevel_Normal", resourceCulture);
            }
        }
        
        public static string QuizzQuestionLevel_Superhard {
            get {
                return ResourceManager.GetString("QuizzQuestionLevel_Superhard", resourceCulture);
            }
        }
        
        public static string QuizzQuestions {
            get {
                return ResourceManager.GetString("QuizzQuestions", resourceCulture);
            }
        }
        
        public static string Rating {
            get {
                return ResourceManager.GetString("Rating", resourceCulture);
            }
        }
        
        public static string Recommendation {
            get {
                return ResourceManager.GetString("Recommendation", resourceCulture);
            }
        }
        
        public static string Redirect {
            get {
                return ResourceManager.GetString("Redirect", resourceCulture);
            }
        }
        
        public static string RefCodeDesc {
            get {
                return ResourceManager.GetString("RefCodeDesc", resourceCulture);
            }
        }
        
        public static string Region {
            get {
                return ResourceManager.GetString("Region", resourceCulture);
            }
        }
        
        public static string Regions {
            get {
                return ResourceManager.GetString("Regions", resourceCulture);
            }
        }
        
        public static string RegionsTitleDesc {
            get {
                return ResourceManager.GetString("RegionsTitleDesc", resourceCulture);
            }
        }
        
        public static string Register {
            get {
                return ResourceManager.GetString("Register", resourceCulture);
            }
        }
        
        public static string RegisterAccount {
            get {
                return ResourceManager.GetString("RegisterAccount", resourceCulture);
            }
        }
        
        public static string RegisterAsANewUser {
            get {
                return ResourceManager.GetString("RegisterAsANewUser", resourceCulture);
            }
        }
        
        public static string RegisterTitle {
            get {
                return ResourceManager.GetString("RegisterTitle", resourceCulture);
            }
        }
        
        public static string RegistrationFailedPleaseCheckYouHaveProvidedAValidPhoneNumberOrTryAgainLater {
            get {
                return ResourceManager.GetString("RegistrationFailedPleaseCheckYouHaveProvidedAValidPhoneNumberOrTryAgainLater", resourceCulture);
            }
        }
        
        public static string ReleaseDate {
            get {
                return ResourceManager.GetString("ReleaseDate", resourceCulture);
            }
        }
        
        public static string ReloadingBookingData {
            get {
                return ResourceManager.GetString("ReloadingBookingData", resourceCulture);
            }
        }
        
        public static string RememberMe {
            get {
                return ResourceManager.GetString("RememberMe", resourceCulture);
            }
        }
        
        public static string RememberMe2 {
            get {
                return ResourceManager.GetString("RememberMe2", resourceCulture);
            }
        }
        
        public static string Remove {
            get {
                return ResourceManager.GetString("Remove", resourceCulture);
            }
        }
        
        public static string RemoveFromFavs {
            get {
                return ResourceManager.GetString("RemoveFromFavs", resourceCulture);
            }
        }
        
        public static string Request {
            get {
                return ResourceManager.GetString("Request", resourceCulture);
            }
        }
        
        public static string Requests {
            get {
                return ResourceManager.GetString("Requests", resourceCulture);
            }
        }
        
        public static string Required {
            get {
                return ResourceManager.GetString("Required", resourceCulture);
            }
        }
        
        public static string ReservedField {
            get {
                return ResourceManager.GetString("ReservedField", resourceCulture);
            }
        }
        
        public static string Reset {
            get {
                return ResourceManager.GetString("Reset", resourceCulture);
            }
        }
        
        public static string ResetChanges {
            get {
                return ResourceManager.GetString("ResetChanges", resourceCulture);
            }
        }
        
        public static string ResetPassword {
            get {
                return ResourceManager.GetString("ResetPassword", resourceCulture);
            }
        }
        
        public static string ResetYourPasswordMailBody {
            get {
                return ResourceManager.GetString("ResetYourPasswordMailBody", resourceCulture);
            }
        }
        
        public static string RoleAdmin {
            get {
                return ResourceManager.GetString("RoleAdmin", resourceCulture);
            }
        }
        
        public static string RoleEditor {
            get {
                return ResourceManager.GetString("RoleEditor", resourceCulture);
            }
        }
        
        public static string RoleMerchandiser {
            get {
                return ResourceManager.GetString("RoleMerchandiser", resourceCulture);
            }
        }
        
        public static string RoleNoRole {
            get {
                return ResourceManager.GetString("RoleNoRole", resourceCulture);
            }
        }
        
        public static string RoleSuperuser {
            get {
                return ResourceManager.GetString("RoleSuperuser", resourceCulture);
            }
        }
        
        public static string RootCategory {
            get {
                return ResourceManager.GetString("RootCategory", resourceCulture);
            }
        }
        
        public static string SalonList {
            get {
                return ResourceManager.GetString("SalonList", resourceCulture);
            }
        }
        
        public static string SavedForLater {
            get {
                return ResourceManager.GetString("SavedForLater", resourceCulture);
            }
        }
        
        public static string SaveForLater {
            get {
                return ResourceManager.GetString("SaveForLater", resourceCulture);
            }
        }
        
        public static string SaveItToFavorites {
            get {
                return ResourceManager.GetString("SaveItToFavorites", resourceCulture);
            }
        }
        
        public static string Schedules {
            get {
                return ResourceManager.GetString("Schedules", resourceCulture);
            }
        }
        
        public static string ScheduleType {
            get {
                return ResourceManager.GetString("ScheduleType", resourceCulture);
            }
        }
        
        public static string ScheduleTypeDesc {
            get {
                return ResourceManager.GetString("ScheduleTypeDesc", resourceCulture);
            }
        }
        
        public static string SeaAlso {
            get {
                return ResourceManager.GetString("SeaAlso", resourceCulture);
            }
        }
        
        public static string Search {
            get {
                return ResourceManager.GetString("Search", resourceCulture);
            }
        }
        
        public static string SearchByName {
            get {
                return ResourceManager.GetString("SearchByName", resourceCulture);
            }
        }
        
        public static string SearchKeywords {
            get {
                return ResourceManager.GetString("SearchKeywords", resourceCulture);
            }
        }
        
        public static string SearchProd {
            get {
                return ResourceManager.GetString("SearchProd", resourceCulture);
            }
        }
        
        public static string SearchResults {
            get {
                return ResourceManager.GetString("SearchResults", resourceCulture);
            }
        }
        
        public static string SearchSalonLabel {
            get {
                return ResourceManager.GetString("SearchSalonLabel", resourceCulture);
            }
        }
        
        public static string Sections {
            get {
                return ResourceManager.GetString("Sections", resourceCulture);
            }
        }
        
        public static string SeeAlso {
            get {
                return ResourceManager.GetString("SeeAlso", resourceCulture);
            }
        }
        
        public static string Selection {
            get {
                return ResourceManager.GetString("Selection", resourceCulture);
            }
        }
        
        public static string SendNow {
            get {
                return ResourceManager.GetString("SendNow", resourceCulture);
            }
        }
        
        public static string Service {
            get {
                return ResourceManager.GetString("Service", resourceCulture);
            }
        }
        
        public static string Services {
            get {
                return ResourceManager.GetString("Services", resourceCulture);
            }
        }
        
        public static string ServicesCategories {
            get {
                return ResourceManager.GetString("ServicesCategories", resourceCulture);
            }
        }
        
        public static string Settings {
            get {
                return ResourceManager.GetString("Settings", resourceCulture);
            }
        }
        
        public static string Settings_ChooseYourTabsMinMax {
            get {
                return ResourceManager.GetString("Settings_ChooseYourTabsMinMax", resourceCulture);
            }
        }
        
        public static string Settings_Copyright {
            get {
                return ResourceManager.GetString("Settings_Copyright", resourceCulture);
            }
        }
        
        public static string Settings_FavsTabs {
            get {
                return ResourceManager.GetString("Settings_FavsTabs", resourceCulture);
            }
        }
        
        public static string Settings_NoTitlesInTabs {
            get {
                return ResourceManager.GetString("Settings_NoTitlesInTabs", resourceCulture);
            }
        }
        
        public static string Settings_SelectLanguage {
            get {
                return ResourceManager.GetString("Settings_SelectLanguage", resourceCulture);
            }
        }
        
        public static string Settings_SelectTheme {
            get {
                return ResourceManager.GetString("Settings_SelectTheme", resourceCulture);
            }
        }
        
        public static string Settings_SilentPush {
            get {
                return ResourceManager.GetString("Settings_SilentPush", resourceCulture);
            }
        }
        
        public static string SettingsAnimation {
            get {
                return ResourceManager.GetString("SettingsAnimation", resourceCulture);
            }
        }
        
        public static string SettingsInterface {
            get {
                return ResourceManager.GetString("SettingsInterface", resourceCulture);
            }
        }
        
        public static string SettingsStartFav {
            get {
                return ResourceManager.GetString("SettingsStartFav", resourceCulture);
            }
        }
        
        public static string SettingsTutorial {
            get {
                return ResourceManager.GetString("SettingsTutorial", resourceCulture);
            }
        }
        
        public static string SexRestriction {
            get {
                return ResourceManager.GetString("SexRestriction", resourceCulture);
            }
        }
        
        public static string ShouldBeExported {
            get {
                return ResourceManager.GetString("ShouldBeExported", resourceCulture);
            }
        }
        
        public static string ShouldNotBeExported {
            get {
                return ResourceManager.GetString("ShouldNotBeExported", resourceCulture);
            }
        }
        
        public static string ShowList {
            get {
                return ResourceManager.GetString("ShowList", resourceCulture);
            }
        }
        
        public static string ShowOnMap {
            get {
                return ResourceManager.GetString("ShowOnMap", resourceCulture);
            }
        }
        
        public static string ShowOnPage {
            get {
                return ResourceManager.GetString("ShowOnPage", resourceCulture);
            }
        }
        
        public static string ShowWelcomeSlides {
            get {
                return ResourceManager.GetString("ShowWelcomeSlides", resourceCulture);
            }
        }
        
        public static string SimpleMessage {
            get {
                return ResourceManager.GetString("SimpleMessage", resourceCulture);
            }
        }
        
        public static string Since {
            get {
                return ResourceManager.GetString("Since", resourceCulture);
            }
        }
        
        public static string Site {
            get {
                return ResourceManager.GetString("Site", resourceCulture);
            }
        }
        
        public static string SiteLoading {
            get {
                return ResourceManager.GetString("SiteLoading", resourceCulture);
            }
        }
        
        public static string SliderAnnounce {
            get {
                return ResourceManager.GetString("SliderAnnounce", resourceCulture);
            }
        }
        
        public static string SorryWeReDoingSomeWorkOnTheSite {
            get {
                return ResourceManager.GetString("SorryWeReDoingSomeWorkOnTheSite", resourceCulture);
            }
        }
        
        public static string SortAbc {
            get {
                return ResourceManager.GetString("SortAbc", resourceCulture);
            }
        }
        
        public static string SortByLevel {
            get {
                return ResourceManager.GetString("SortByLevel", resourceCulture);
            }
        }
        
        public static string SortByStatus {
            get {
                return ResourceManager.GetString("SortByStatus", resourceCulture);
            }
        }
        
        public static string SortCat {
            get {
                return ResourceManager.GetString("SortCat", resourceCulture);
            }
        }
        
        public static string SortCode {
            get {
                return ResourceManager.GetString("SortCode", resourceCulture);
            }
        }
        
        public static string SortDate {
            get {
                return ResourceManager.GetString("SortDate", resourceCulture);
            }
        }
        
        public static string SortDefault {
            get {
                return ResourceManager.GetString("SortDefault", resourceCulture);
            }
        }
        
        public static string SortKm {
            get {
                return ResourceManager.GetString("SortKm", resourceCulture);
            }
        }
        
        public static string SortList {
            get {
                return ResourceManager.GetString("SortList", resourceCulture);
            }
        }
        
        public static string SortNotes {
            get {
                return ResourceManager.GetString("SortNotes", resourceCulture);
            }
        }
        
        public static string SortOutDate {
            get {
                return ResourceManager.GetString("SortOutDate", resourceCulture);
            }
        }
        
        public static string SortPriority {
            get {
                return ResourceManager.GetString("SortPriority", resourceCulture);
            }
        }
        
        public static string SortRating {
            get {
                return ResourceManager.GetString("SortRating", resourceCulture);
            }
        }
        
        public static string Specifications {
            get {
                return ResourceManager.GetString("Specifications", resourceCulture);
            }
        }
        
        public static string SplashLogo {
            get {
                return ResourceManager.GetString("SplashLogo", resourceCulture);
            }
        }
        
        public static string StartEvent {
            get {
                return ResourceManager.GetString("StartEvent", resourceCulture);
            }
        }
        
        public static string StartUp {
            get {
                return ResourceManager.GetString("StartUp", resourceCulture);
            }
        }
        
        public static string State {
            get {
                return ResourceManager.GetString("State", resourceCulture);
            }
        }
        
        public static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }
        
        public static string StatusConfirmed {
            get {
                return ResourceManager.GetString("StatusConfirmed", resourceCulture);
            }
        }
        
        public static string StatusDisapproved {
            get {
                return ResourceManager.GetString("StatusDisapproved", resourceCulture);
            }
        }
        
        public static string StatusPendingConfirmation {
            get {
                return ResourceManager.GetString("StatusPendingConfirmation", resourceCulture);
            }
        }
        
        public static string String {
            get {
                return ResourceManager.GetString("String", resourceCulture);
            }
        }
        
        public static string StringLengthError {
            get {
                return ResourceManager.GetString("StringLengthError", resourceCulture);
            }
        }
        
        public static string Subcategories {
            get {
                return ResourceManager.GetString("Subcategories", resourceCulture);
            }
        }
        
        public static string SubCatsHere {
            get {
                return ResourceManager.GetString("SubCatsHere", resourceCulture);
            }
        }
        
        public static string Subtitle {
            get {
                return ResourceManager.GetString("Subtitle", resourceCulture);
            }
        }
        
        public static string Success_ {
            get {
                return ResourceManager.GetString("Success_", resourceCulture);
            }
        }
        
        public static string System {
            get {
                return ResourceManager.GetString("System", resourceCulture);
            }
        }
        
        public static string SystemNameHint {
            get {
                return ResourceManager.GetString("SystemNameHint", resourceCulture);
            }
        }
        
        public static string TapToRead {
            get {
                return ResourceManager.GetString("TapToRead", resourceCulture);
            }
        }
        
        public static string TargetPlatfrom {
            get {
                return ResourceManager.GetString("TargetPlatfrom", resourceCulture);
            }
        }
        
        public static string TargetSegment {
            get {
                return ResourceManager.GetString("TargetSegment", resourceCulture);
            }
        }
        
        public static string Team {
            get {
                return ResourceManager.GetString("Team", resourceCulture);
            }
        }
        
        public static string Teams {
            get {
                return ResourceManager.GetString("Teams", resourceCulture);
            }
        }
        
        public static string Tel {
            get {
                return ResourceManager.GetString("Tel", resourceCulture);
            }
        }
        
        public static string TenantNameDesc {
            get {
                return ResourceManager.GetString("TenantNameDesc", resourceCulture);
            }
        }
        
        public static string Tenants {
            get {
                return ResourceManager.GetString("Tenants", resourceCulture);
            }
        }
        
        public static string Test {
            get {
                return ResourceManager.GetString("Test", resourceCulture);
            }
        }
        
        public static string TestOne {
            get {
                return ResourceManager.GetString("TestOne", resourceCulture);
            }
        }
        
        public static string Text {
            get {
                return ResourceManager.GetString("Text", resourceCulture);
            }
        }
        
        public static string ThankYou {
            get {
                return ResourceManager.GetString("ThankYou", resourceCulture);
            }
        }
        
        public static string ThankYouForBeingPatient {
            get {
                return ResourceManager.GetString("ThankYouForBeingPatient", resourceCulture);
            }
        }
        
        public static string ThankYouForConfirmingYourEmailPlease {
            get {
                return ResourceManager.GetString("ThankYouForConfirmingYourEmailPlease", resourceCulture);
            }
        }
        
        public static string Time {
            get {
                return ResourceManager.GetString("Time", resourceCulture);
            }
        }
        
        public static string TimeCalculator_Day {
            get {
                return ResourceManager.GetString("TimeCalculator_Day", resourceCulture);
            }
        }
        
        public static string TimeCalculator_Hour {
            get {
                return ResourceManager.GetString("TimeCalculator_Hour", resourceCulture);
            }
        }
        
        public static string TimeCalculator_Min {
            get {
                return ResourceManager.GetString("TimeCalculator_Min", resourceCulture);
            }
        }
        
        public static string TimeCalculator_Sec {
            get {
                return ResourceManager.GetString("TimeCalculator_Sec", resourceCulture);
            }
        }
        
        public static string TimeEnd {
            get {
                return ResourceManager.GetString("TimeEnd", resourceCulture);
            }
        }
        
        public static string TimeStart {
            get {
                return ResourceManager.GetString("TimeStart", resourceCulture);
            }
        }
        
        public static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }
        
        public static string TitleDesc {
            get {
                return ResourceManager.GetString("TitleDesc", resourceCulture);
            }
        }
        
        public static string TitleDetails {
            get {
                return ResourceManager.GetString("TitleDetails", resourceCulture);
            }
        }
        
        public static string ToBeExported {
            get {
                return ResourceManager.GetString("ToBeExported", resourceCulture);
            }
        }
        
        public static string ToCatRoot {
            get {
                return ResourceManager.GetString("ToCatRoot", resourceCulture);
            }
        }
        
        public static string ToolbarHello {
            get {
                return ResourceManager.GetString("ToolbarHello", resourceCulture);
            }
        }
        
        public static string ToolbarLogin {
            get {
                return ResourceManager.GetString("ToolbarLogin", resourceCulture);
            }
        }
        
        public static string ToolbarLogoff {
            get {
                return ResourceManager.GetString("ToolbarLogoff", resourceCulture);
            }
        }
        
        public static string ToolbarRegister {
            get {
                return ResourceManager.GetString("ToolbarRegister", resourceCulture);
            }
        }
        
        public static string ToSalonList {
            get {
                return ResourceManager.GetString("ToSalonList", resourceCulture);
            }
        }
        
        public static string Total {
            get {
                return ResourceManager.GetString("Total", resourceCulture);
            }
        }
        
        public static string TotalConns {
            get {
                return ResourceManager.GetString("TotalConns", resourceCulture);
            }
        }
        
        public static string TotalConnsOk {
            get {
                return ResourceManager.GetString("TotalConnsOk", resourceCulture);
            }
        }
        
        public static string TotalInstallations {
            get {
                return ResourceManager.GetString("TotalInstallations", resourceCulture);
            }
        }
        
        public static string Treatment {
            get {
                return ResourceManager.GetString("Treatment", resourceCulture);
            }
        }
        
        public static string Treatments {
            get {
                return ResourceManager.GetString("Treatments", resourceCulture);
            }
        }
        
        public static string Tutorial_1_Find {
            get {
                return ResourceManager.GetString("Tutorial_1_Find", resourceCulture);
            }
        }
        
        public static string Tutorial_1_Find_Desc {
            get {
                return ResourceManager.GetString("Tutorial_1_Find_Desc", resourceCulture);
            }
        }
        
        public static string Tutorial_2_Add {
            get {
                return ResourceManager.GetString("Tutorial_2_Add", resourceCulture);
            }
        }
        
        public static string Tutorial_2_Add_Desc {
            get {
                return ResourceManager.GetString("Tutorial_2_Add_Desc", resourceCulture);
            }
        }
        
        public static string Tutorial_3_Share {
            get {
                return ResourceManager.GetString("Tutorial_3_Share", resourceCulture);
            }
        }
        
        public static string Tutorial_3_Share_Desc {
            get {
                return ResourceManager.GetString("Tutorial_3_Share_Desc", resourceCulture);
            }
        }
        
        public static string Tutorial_4_Follow {
            get {
                return ResourceManager.GetString("Tutorial_4_Follow", resourceCulture);
            }
        }
        
        public static string Tutorial_4_Follow_Desc {
            get {
                return ResourceManager.GetString("Tutorial_4_Follow_Desc", resourceCulture);
            }
        }
        
        public static string Tutorial_5_Products {
            get {
                return ResourceManager.GetString("Tutorial_5_Products", resourceCulture);
            }
        }
        
        public static string Tutorial_5_Products_Desc {
            get {
                return ResourceManager.GetString("Tutorial_5_Products_Desc", resourceCulture);
            }
        }
        
        public static string TweakApp {
            get {
                return ResourceManager.GetString("TweakApp", resourceCulture);
            }
        }
        
        public static string TwoFactorAuthentication {
            get {
                return ResourceManager.GetString("TwoFactorAuthentication", resourceCulture);
            }
        }
        
        public static string UnderConstruction {
            get {
                return ResourceManager.GetString("UnderConstruction", resourceCulture);
            }
        }
        
        public static string Units {
            get {
                return ResourceManager.GetString("Units", resourceCulture);
            }
        }
        
        public static string UnitsDescInches {
            get {
                return ResourceManager.GetString("UnitsDescInches", resourceCulture);
            }
        }
        
        public static string UnitsDescMm {
            get {
                return ResourceManager.GetString("UnitsDescMm", resourceCulture);
            }
        }
        
        public static string UnitsKeyInches {
            get {
                return ResourceManager.GetString("UnitsKeyInches", resourceCulture);
            }
        }
        
        public static string UnitsKeyMm {
            get {
                return ResourceManager.GetString("UnitsKeyMm", resourceCulture);
            }
        }
        
        public static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }
        
        public static string UnsuccessfulLoginWithService {
            get {
                return ResourceManager.GetString("UnsuccessfulLoginWithService", resourceCulture);
            }
        }
        
        public static string UpdateNeded {
            get {
                return ResourceManager.GetString("UpdateNeded", resourceCulture);
            }
        }
        
        public static string UpdatingData {
            get {
                return ResourceManager.GetString("UpdatingData", resourceCulture);
            }
        }
        
        public static string UploadFileFieldDesc {
            get {
                return ResourceManager.GetString("UploadFileFieldDesc", resourceCulture);
            }
        }
        
        public static string UploadImage {
            get {
                return ResourceManager.GetString("UploadImage", resourceCulture);
            }
        }
        
        public static string UploadMiniImage {
            get {
                return ResourceManager.GetString("UploadMiniImage", resourceCulture);
            }
        }
        
        public static string Uploads {
            get {
                return ResourceManager.GetString("Uploads", resourceCulture);
            }
        }
        
        public static string UseALocalAccountToLogIn {
            get {
                return ResourceManager.GetString("UseALocalAccountToLogIn", resourceCulture);
            }
        }
        
        public static string User {
            get {
                return ResourceManager.GetString("User", resourceCulture);
            }
        }
        
        public static string Users {
            get {
                return ResourceManager.GetString("Users", resourceCulture);
            }
        }
        
        public static string UserWithThisPhoneNumberAlreadyRegistered {
            get {
                return ResourceManager.GetString("UserWithThisPhoneNumberAlreadyRegistered", resourceCulture);
            }
        }
        
        public static string ValidUsernameRequired {
            get {
                return ResourceManager.GetString("ValidUsernameRequired", resourceCulture);
            }
        }
        
        public static string VerifyingCode {
            get {
                return ResourceManager.GetString("VerifyingCode", resourceCulture);
            }
        }
        
        public static string View {
            get {
                return ResourceManager.GetString("View", resourceCulture);
            }
        }
        
        public static string Viewfinder {
            get {
                return ResourceManager.GetString("Viewfinder", resourceCulture);
            }
        }
        
        public static string ViewfinderFull {
            get {
                return ResourceManager.GetString("ViewfinderFull", resourceCulture);
            }
        }
        
        public static string VK {
            get {
                return ResourceManager.GetString("VK", resourceCulture);
            }
        }
        
        public static string Volume {
            get {
                return ResourceManager.GetString("Volume", resourceCulture);
            }
        }
        
        public static string WallpaperUrl {
            get {
                return ResourceManager.GetString("WallpaperUrl", resourceCulture);
            }
        }
        
        public static string WasWellExported {
            get {
                return ResourceManager.GetString("WasWellExported", resourceCulture);
            }
        }
        
        public static string WebBack {
            get {
                return ResourceManager.GetString("WebBack", resourceCulture);
            }
        }
        
        public static string WeekDays {
            get {
                return ResourceManager.GetString("WeekDays", resourceCulture);
            }
        }
        
        public static string WeHaveSentAVerificationCodeToYourNumber {
            get {
                return ResourceManager.GetString("WeHaveSentAVerificationCodeToYourNumber", resourceCulture);
            }
        }
        
        public static string WeHaveSentYouAConfirmationCodeBySMSPleaseEnterItBelowToProcessYourBooking {
            get {
                return ResourceManager.GetString("WeHaveSentYouAConfirmationCodeBySMSPleaseEnterItBelowToProcessYourBooking", resourceCulture);
            }
        }
        
        public static string WeOnMap {
            get {
                return ResourceManager.GetString("WeOnMap", resourceCulture);
            }
        }
        
        public static string WhereToBuy {
            get {
                return ResourceManager.GetString("WhereToBuy", resourceCulture);
            }
        }
        
        public static string Width {
            get {
                return ResourceManager.GetString("Width", resourceCulture);
            }
        }
        
        public static string WishListDesc {
            get {
                return ResourceManager.GetString("WishListDesc", resourceCulture);
            }
        }
        
        public static string WishListTitle {
            get {
                return ResourceManager.GetString("WishListTitle", resourceCulture);
            }
        }
        
        public static string WithFixedDate {
            get {
                return ResourceManager.GetString("WithFixedDate", resourceCulture);
            }
        }
        
        public static string WithoutDescription {
            get {
                return ResourceManager.GetString("WithoutDescription", resourceCulture);
            }
        }
        
        public static string WorkingDays {
            get {
                return ResourceManager.GetString("WorkingDays", resourceCulture);
            }
        }
        
        public static string WorkingTime {
            get {
                return ResourceManager.GetString("WorkingTime", resourceCulture);
            }
        }
        
        public static string WorkingTimeDetailed {
            get {
                return ResourceManager.GetString("WorkingTimeDetailed", resourceCulture);
            }
        }
        
        public static string WorkingTimeEnd {
            get {
                return ResourceManager.GetString("WorkingTimeEnd", resourceCulture);
            }
        }
        
        public static string WorkingTimePauseEnd {
            get {
                return ResourceManager.GetString("WorkingTimePauseEnd", resourceCulture);
            }
        }
        
        public static string WorkingTimePauseStart {
            get {
                return ResourceManager.GetString("WorkingTimePauseStart", resourceCulture);
            }
        }
        
        public static string WorkingTimeStart {
            get {
                return ResourceManager.GetString("WorkingTimeStart", resourceCulture);
            }
        }
        
        public static string WrongCodeEntered {
            get {
                return ResourceManager.GetString("WrongCodeEntered", resourceCulture);
            }
        }
        
        public static string X_35mmDesc {
            get {
                return ResourceManager.GetString("X_35mmDesc", resourceCulture);
            }
        }
        
        public static string X_35mmFull {
            get {
                return ResourceManager.GetString("X_35mmFull", resourceCulture);
            }
        }
        
        public static string X_35mmHelp {
            get {
                return ResourceManager.GetString("X_35mmHelp", resourceCulture);
            }
        }
        
        public static string X_35mmResult {
            get {
                return ResourceManager.GetString("X_35mmResult", resourceCulture);
            }
        }
        
        public static string X_35mmResultDesc {
            get {
                return ResourceManager.GetString("X_35mmResultDesc", resourceCulture);
            }
        }
        
        public static string X_35MmShort {
            get {
                return ResourceManager.GetString("X_35MmShort", resourceCulture);
            }
        }
        
        public static string X_AboutFooter {
            get {
                return ResourceManager.GetString("X_AboutFooter", resourceCulture);
            }
        }
        
        public static string X_AboutUs {
            get {
                return ResourceManager.GetString("X_AboutUs", resourceCulture);
            }
        }
        
        public static string X_AdjustedTime {
            get {
                return ResourceManager.GetString("X_AdjustedTime", resourceCulture);
            }
        }
        
        public static string X_BellowsDesc {
            get {
                return ResourceManager.GetString("X_BellowsDesc", resourceCulture);
            }
        }
        
        public static string X_BellowsFull {
            get {
                return ResourceManager.GetString("X_BellowsFull", resourceCulture);
            }
        }
        
        public static string X_BellowsHelp {
            get {
                return ResourceManager.GetString("X_BellowsHelp", resourceCulture);
            }
        }
        
        public static string X_BellowsResult {
            get {
                return ResourceManager.GetString("X_BellowsResult", resourceCulture);
            }
        }
        
        public static string X_BellowsResultDesc {
            get {
                return ResourceManager.GetString("X_BellowsResultDesc", resourceCulture);
            }
        }
        
        public static string X_BellowsShort {
            get {
                return ResourceManager.GetString("X_BellowsShort", resourceCulture);
            }
        }
        
        public static string X_DeveloperDescA {
            get {
                return ResourceManager.GetString("X_DeveloperDescA", resourceCulture);
            }
        }
        
        public static string X_DeveloperDescB {
            get {
                return ResourceManager.GetString("X_DeveloperDescB", resourceCulture);
            }
        }
        
        public static string X_DeveloperFull {
            get {
                return ResourceManager.GetString("X_DeveloperFull", resourceCulture);
            }
        }
        
        public static string X_DeveloperHelp {
            get {
                return ResourceManager.GetString("X_DeveloperHelp", resourceCulture);
            }
        }
        
        public static string X_DeveloperShort {
            get {
                return ResourceManager.GetString("X_DeveloperShort", resourceCulture);
            }
        }
        
        public static string X_DevelopmentUnrecommended {
            get {
                return ResourceManager.GetString("X_DevelopmentUnrecommended", resourceCulture);
            }
        }
        
        public static string X_EnableHoursInput {
            get {
                return ResourceManager.GetString("X_EnableHoursInput", resourceCulture);
            }
        }
        
        public static string X_EnableSound {
            get {
                return ResourceManager.GetString("X_EnableSound", resourceCulture);
            }
        }
        
        public static string X_FocalLength {
            get {
                return ResourceManager.GetString("X_FocalLength", resourceCulture);
            }
        }
        
        public static string X_FrameFormat {
            get {
                return ResourceManager.GetString("X_FrameFormat", resourceCulture);
            }
        }
        
        public static string X_FromGiven {
            get {
                return ResourceManager.GetString("X_FromGiven", resourceCulture);
            }
        }
        
        public static string X_Mins {
            get {
                return ResourceManager.GetString("X_Mins", resourceCulture);
            }
        }
        
        public static string X_NeedMoreForGeo {
            get {
                return ResourceManager.GetString("X_NeedMoreForGeo", resourceCulture);
            }
        }
        
        public static string X_NoFilter {
            get {
                return ResourceManager.GetString("X_NoFilter", resourceCulture);
            }
        }
        
        public static string X_NotesKodak3200 {
            get {
                return ResourceManager.GetString("X_NotesKodak3200", resourceCulture);
            }
        }
        
        public static string X_OptionSpecialCameraFolder {
            get {
                return ResourceManager.GetString("X_OptionSpecialCameraFolder", resourceCulture);
            }
        }
        
        public static string X_OptionUseGeo {
            get {
                return ResourceManager.GetString("X_OptionUseGeo", resourceCulture);
            }
        }
        
        public static string X_OurNews {
            get {
                return ResourceManager.GetString("X_OurNews", resourceCulture);
            }
        }
        
        public static string X_OwnFormula {
            get {
                return ResourceManager.GetString("X_OwnFormula", resourceCulture);
            }
        }
        
        public static string X_Reciprocity {
            get {
                return ResourceManager.GetString("X_Reciprocity", resourceCulture);
            }
        }
        
        public static string X_ReciprocityHelp {
            get {
                return ResourceManager.GetString("X_ReciprocityHelp", resourceCulture);
            }
        }
        
        public static string X_ReciprocityHint {
            get {
                return ResourceManager.GetString("X_ReciprocityHint", resourceCulture);
            }
        }
        
        public static string X_ResultMl {
            get {
                return ResourceManager.GetString("X_ResultMl", resourceCulture);
            }
        }
        
        public static string X_Secs {
            get {
                return ResourceManager.GetString("X_Secs", resourceCulture);
            }
        }
        
        public static string X_SolutionA {
            get {
                return ResourceManager.GetString("X_SolutionA", resourceCulture);
            }
        }
        
        public static string X_SolutionB {
            get {
                return ResourceManager.GetString("X_SolutionB", resourceCulture);
            }
        }
        
        public static string X_SolutionResult {
            get {
                return ResourceManager.GetString("X_SolutionResult", resourceCulture);
            }
        }
        
        public static string X_Theme {
            get {
                return ResourceManager.GetString("X_Theme", resourceCulture);
            }
        }
        
        public static string X_ThemeDark {
            get {
                return ResourceManager.GetString("X_ThemeDark", resourceCulture);
            }
        }
        
        public static string X_ThemeLight {
            get {
                return ResourceManager.GetString("X_ThemeLight", resourceCulture);
            }
        }
        
        public static string X_TimeCalcFull {
            get {
                return ResourceManager.GetString("X_TimeCalcFull", resourceCulture);
            }
        }
        
        public static string X_TimeCalcShort {
            get {
                return ResourceManager.GetString("X_TimeCalcShort", resourceCulture);
            }
        }
        
        public static string X_TimerFinishedFor {
            get {
                return ResourceManager.GetString("X_TimerFinishedFor", resourceCulture);
            }
        }
        
        public static string X_TimerStartedAt {
            get {
                return ResourceManager.GetString("X_TimerStartedAt", resourceCulture);
            }
        }
        
        public static string X_UnknownFormula {
            get {
                return ResourceManager.GetString("X_UnknownFormula", resourceCulture);
            }
        }
        
        public static string X_Unneeded {
            get {
                return ResourceManager.GetString("X_Unneeded", resourceCulture);
            }
        }
        
        public static string X_Water {
            get {
                return ResourceManager.GetString("X_Water", resourceCulture);
            }
        }
        
        public static string X_WithinVolume {
            get {
                return ResourceManager.GetString("X_WithinVolume", resourceCulture);
            }
        }
        
        public static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
        
        public static string YouHaveSearched {
            get {
                return ResourceManager.GetString("YouHaveSearched", resourceCulture);
            }
        }
        
        public static string YouHaveTriedTooManyTimesPleaseTryAgainIn0Mins {
            get {
                return ResourceManager.GetString("YouHaveTriedTooManyTimesPleaseTryAgainIn0Mins", resourceCulture);
            }
        }
        
        public static string YouMustAcceptTermsAndConditions {
            get {
                return ResourceManager.GetString("YouMustAcceptTermsAndConditions", resourceCulture);
            }
        }
        
        public static string YourFName {
            get {
                return ResourceManager.GetString("YourFName", resourceCulture);
            }
        }
        
        public static string YourLName {
            get {
                return ResourceManager.GetString("YourLName", resourceCulture);
            }
        }
        
        public static string YourName {
            get {
                return ResourceManager.GetString("YourName", resourceCulture);
            }
        }
        
        public static string YourNewPasswordHasBeenSet {
            get {
                return ResourceManager.GetString("YourNewPasswordHasBeenSet", resourceCulture);
            }
        }
        
        public static string YourSecCode {
            get {
                return ResourceManager.GetString("YourSecCode", resourceCulture);
            }
        }
        
        public static string YourSecCodeLoginMask {
            get {
                return ResourceManager.GetString("YourSecCodeLoginMask", resourceCulture);
            }
        }
        
        public static string YouVeSuccessfullyAuthenticatedWith {
            get {
                return ResourceManager.GetString("YouVeSuccessfullyAuthenticatedWith", resourceCulture);
            }
        }
        
        public static string Поделиться {
            get {
                return ResourceManager.GetString("Поделиться", resourceCulture);
            }
        }
        
        public static string ПроверьтеКорректностьВведенныхДанных {
            get {
                return ResourceManager.GetString("ПроверьтеКорректностьВведенныхДанных", resourceCulture);
            }
        }
    }
}
