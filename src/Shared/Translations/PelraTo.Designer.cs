namespace PelraTo.Shared.Translations {
    using System;
    
    
    /// <summary>
    ///   Uma classe de recurso fortemente tipado para localizar cadeias de caracteres, etc.
    /// </summary>
    // Essa classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str, ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class PelraTo {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PelraTo() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache utilizada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.Equals(null, resourceMan)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelraTo.Shared.Translations.PelraTo", typeof(PelraTo).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam essa classe de recurso fortemente tipado.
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

        public static string MainPageTitle {
            get {
                return ResourceManager.GetString("MainPageTitle", resourceCulture);
            }
        }
        
        public static string MasterPageDetail_How_To_Pray {
            get {
                return ResourceManager.GetString("MasterPageDetail_How_To_Pray", resourceCulture);
            }
        }
        
        public static string MasterPageDetail_Individual_Prayers {
            get {
                return ResourceManager.GetString("MasterPageDetail_Individual_Prayers", resourceCulture);
            }
        }
        
        public static string MasterPageDetail_About_Us {
            get {
                return ResourceManager.GetString("MasterPageDetail_About_Us", resourceCulture);
            }
        }
        
        public static string MasterPageDetail_Make_A_Donation {
            get {
                return ResourceManager.GetString("MasterPageDetail_Make_A_Donation", resourceCulture);
            }
        }
        
        public static string MasterPageDetail_Settings {
            get {
                return ResourceManager.GetString("MasterPageDetail_Settings", resourceCulture);
            }
        }
        
        public static string MainPage_Joyful_Mysteries {
            get {
                return ResourceManager.GetString("MainPage_Joyful_Mysteries", resourceCulture);
            }
        }
        
        public static string MainPage_Luminous_Mysteries {
            get {
                return ResourceManager.GetString("MainPage_Luminous_Mysteries", resourceCulture);
            }
        }
        
        public static string MainPage_Sorrowful_Mysteries {
            get {
                return ResourceManager.GetString("MainPage_Sorrowful_Mysteries", resourceCulture);
            }
        }
        
        public static string MainPage_Glorious_Mysteries {
            get {
                return ResourceManager.GetString("MainPage_Glorious_Mysteries", resourceCulture);
            }
        }
        
        public static string PrayTheRosaryPage_Today_Mysteries {
            get {
                return ResourceManager.GetString("PrayTheRosaryPage_Today_Mysteries", resourceCulture);
            }
        }
        
        public static string PrayTheRosaryPage_Joyful_Mystery_First {
            get {
                return ResourceManager.GetString("PrayTheRosaryPage_Joyful_Mystery_First", resourceCulture);
            }
        }
        
        public static string PrayTheRosaryPage_Joyful_Mystery_Second {
            get {
                return ResourceManager.GetString("PrayTheRosaryPage_Joyful_Mystery_Second", resourceCulture);
            }
        }
        
        public static string PrayTheRosaryPage_Joyful_Mystery_Third {
            get {
                return ResourceManager.GetString("PrayTheRosaryPage_Joyful_Mystery_Third", resourceCulture);
            }
        }
        
        public static string PrayTheRosaryPage_Joyful_Mystery_Fourth {
            get {
                return ResourceManager.GetString("PrayTheRosaryPage_Joyful_Mystery_Fourth", resourceCulture);
            }
        }
        
        public static string PrayTheRosaryPage_Joyful_Mystery_Fifth {
            get {
                return ResourceManager.GetString("PrayTheRosaryPage_Joyful_Mystery_Fifth", resourceCulture);
            }
        }
        
        public static string PrayTheRosaryPage_Sorrowful_Mystery_First {
            get {
                return ResourceManager.GetString("PrayTheRosaryPage_Sorrowful_Mystery_First", resourceCulture);
            }
        }
        
        public static string PrayTheRosaryPage_Sorrowful_Mystery_Second {
            get {
                return ResourceManager.GetString("PrayTheRosaryPage_Sorrowful_Mystery_Second", resourceCulture);
            }
        }
        
        public static string PrayTheRosaryPage_Sorrowful_Mystery_Third {
            get {
                return ResourceManager.GetString("PrayTheRosaryPage_Sorrowful_Mystery_Third", resourceCulture);
            }
        }
        
        public static string PrayTheRosaryPage_Sorrowful_Mystery_Fourth {
            get {
                return ResourceManager.GetString("PrayTheRosaryPage_Sorrowful_Mystery_Fourth", resourceCulture);
            }
        }
        
        public static string PrayTheRosaryPage_Sorrowful_Mystery_Fifth {
            get {
                return ResourceManager.GetString("PrayTheRosaryPage_Sorrowful_Mystery_Fifth", resourceCulture);
            }
        }
        
        public static string PrayTheRosaryPage_Glorious_Mystery_First {
            get {
                return ResourceManager.GetString("PrayTheRosaryPage_Glorious_Mystery_First", resourceCulture);
            }
        }
        
        public static string PrayTheRosaryPage_Glorious_Mystery_Second {
            get {
                return ResourceManager.GetString("PrayTheRosaryPage_Glorious_Mystery_Second", resourceCulture);
            }
        }
        
        public static string PrayTheRosaryPage_Glorious_Mystery_Third {
            get {
                return ResourceManager.GetString("PrayTheRosaryPage_Glorious_Mystery_Third", resourceCulture);
            }
        }
        
        public static string PrayTheRosaryPage_Glorious_Mystery_Fourth {
            get {
                return ResourceManager.GetString("PrayTheRosaryPage_Glorious_Mystery_Fourth", resourceCulture);
            }
        }
        
        public static string PrayTheRosaryPage_Glorious_Mystery_Fifth {
            get {
                return ResourceManager.GetString("PrayTheRosaryPage_Glorious_Mystery_Fifth", resourceCulture);
            }
        }
        
        public static string PrayTheRosaryPage_Luminous_Mystery_First {
            get {
                return ResourceManager.GetString("PrayTheRosaryPage_Luminous_Mystery_First", resourceCulture);
            }
        }
        
        public static string PrayTheRosaryPage_Luminous_Mystery_Second {
            get {
                return ResourceManager.GetString("PrayTheRosaryPage_Luminous_Mystery_Second", resourceCulture);
            }
        }
        
        public static string PrayTheRosaryPage_Luminous_Mystery_Third {
            get {
                return ResourceManager.GetString("PrayTheRosaryPage_Luminous_Mystery_Third", resourceCulture);
            }
        }
        
        public static string PrayTheRosaryPage_Luminous_Mystery_Fourth {
            get {
                return ResourceManager.GetString("PrayTheRosaryPage_Luminous_Mystery_Fourth", resourceCulture);
            }
        }
        
        public static string PrayTheRosaryPage_Luminous_Mystery_Fifth {
            get {
                return ResourceManager.GetString("PrayTheRosaryPage_Luminous_Mystery_Fifth", resourceCulture);
            }
        }
        
        public static string SettingsPageTitle {
            get {
                return ResourceManager.GetString("SettingsPageTitle", resourceCulture);
            }
        }
        
        public static string SettingsPageMusicType_None {
            get {
                return ResourceManager.GetString("SettingsPageMusicType_None", resourceCulture);
            }
        }
        
        public static string SettingsPageMusicType_AveMaria {
            get {
                return ResourceManager.GetString("SettingsPageMusicType_AveMaria", resourceCulture);
            }
        }
        
        public static string SettingsPageMusicType_Nature {
            get {
                return ResourceManager.GetString("SettingsPageMusicType_Nature", resourceCulture);
            }
        }
        
        public static string SettingsPage_SilentPrayer {
            get {
                return ResourceManager.GetString("SettingsPage_SilentPrayer", resourceCulture);
            }
        }
        
        public static string SettingsPage_MusicFromBensound {
            get {
                return ResourceManager.GetString("SettingsPage_MusicFromBensound", resourceCulture);
            }
        }
        
        public static string SettingsPage_DailyPrayerReminder {
            get {
                return ResourceManager.GetString("SettingsPage_DailyPrayerReminder", resourceCulture);
            }
        }
        
        public static string SettingsPage_DailyPrayerReminderDescription {
            get {
                return ResourceManager.GetString("SettingsPage_DailyPrayerReminderDescription", resourceCulture);
            }
        }
        
        public static string SettingsPage_Music {
            get {
                return ResourceManager.GetString("SettingsPage_Music", resourceCulture);
            }
        }
        
        public static string SettingsPage_MusicDescription {
            get {
                return ResourceManager.GetString("SettingsPage_MusicDescription", resourceCulture);
            }
        }
        
        public static string PopupDailyReminder_AcceptButton {
            get {
                return ResourceManager.GetString("PopupDailyReminder_AcceptButton", resourceCulture);
            }
        }
        
        public static string PopupDailyReminder_RejectButton {
            get {
                return ResourceManager.GetString("PopupDailyReminder_RejectButton", resourceCulture);
            }
        }
        
        public static string PopupDailyReminder_Message {
            get {
                return ResourceManager.GetString("PopupDailyReminder_Message", resourceCulture);
            }
        }
        
        public static string LocalNotificationDailyReminder_Title {
            get {
                return ResourceManager.GetString("LocalNotificationDailyReminder_Title", resourceCulture);
            }
        }
        
        public static string LocalNotificationDailyReminder_Body {
            get {
                return ResourceManager.GetString("LocalNotificationDailyReminder_Body", resourceCulture);
            }
        }

        public static string SettingsPage_ButtonSave {
            get {
                return ResourceManager.GetString("SettingsPage_ButtonSave", resourceCulture);
            }
        }

        public static string SettingsPage_SaveMessage {
            get {
                return ResourceManager.GetString("SettingsPage_SaveMessage", resourceCulture);
            }
        }

        public static string IndividualPrayersPage_OurFatherTitle {
            get {
                return ResourceManager.GetString("IndividualPrayersPage_OurFatherTitle", resourceCulture);
            }
        }
        
        public static string IndividualPrayersPage_HailMaryTitle {
            get {
                return ResourceManager.GetString("IndividualPrayersPage_HailMaryTitle", resourceCulture);
            }
        }
        
        public static string IndividualPrayersPage_ApostolesCreedTitle {
            get {
                return ResourceManager.GetString("IndividualPrayersPage_ApostolesCreedTitle", resourceCulture);
            }
        }
        
        public static string IndividualPrayersPage_GloryBeTitle {
            get {
                return ResourceManager.GetString("IndividualPrayersPage_GloryBeTitle", resourceCulture);
            }
        }
        
        public static string IndividualPrayersPage_RosaryPrayersTitle {
            get {
                return ResourceManager.GetString("IndividualPrayersPage_RosaryPrayersTitle", resourceCulture);
            }
        }
        
        public static string DonationPage_Title {
            get {
                return ResourceManager.GetString("DonationPage_Title", resourceCulture);
            }
        }
        
        public static string DonationPage_ChooseTheAmount {
            get {
                return ResourceManager.GetString("DonationPage_ChooseTheAmount", resourceCulture);
            }
        }
        
        public static string DonationPage_YourInformation {
            get {
                return ResourceManager.GetString("DonationPage_YourInformation", resourceCulture);
            }
        }
        
        public static string DonationPage_PaymentDetails {
            get {
                return ResourceManager.GetString("DonationPage_PaymentDetails", resourceCulture);
            }
        }
        
        public static string DonationPage_TextButton_Next {
            get {
                return ResourceManager.GetString("DonationPage_TextButton_Next", resourceCulture);
            }
        }
        
        public static string DonationInformationPage_Label_Name {
            get {
                return ResourceManager.GetString("DonationInformationPage_Label_Name", resourceCulture);
            }
        }
        
        public static string DonationInformationPage_Label_Email {
            get {
                return ResourceManager.GetString("DonationInformationPage_Label_Email", resourceCulture);
            }
        }
        
        public static string DonationInformationPage_Label_Optional {
            get {
                return ResourceManager.GetString("DonationInformationPage_Label_Optional", resourceCulture);
            }
        }
        
        public static string DonationInformationPage_EntryName_Placeholder {
            get {
                return ResourceManager.GetString("DonationInformationPage_EntryName_Placeholder", resourceCulture);
            }
        }
        
        public static string DonationInformationPage_EntryEmail_Placeholder {
            get {
                return ResourceManager.GetString("DonationInformationPage_EntryEmail_Placeholder", resourceCulture);
            }
        }
        
        public static string DonationInformationPage_Label_Agreement {
            get {
                return ResourceManager.GetString("DonationInformationPage_Label_Agreement", resourceCulture);
            }
        }
        
        public static string DonationInformationPage_Label_TermAndConditions {
            get {
                return ResourceManager.GetString("DonationInformationPage_Label_TermAndConditions", resourceCulture);
            }
        }
        
        public static string DonationInformationPage_Label_PaymentMethod {
            get {
                return ResourceManager.GetString("DonationInformationPage_Label_PaymentMethod", resourceCulture);
            }
        }
        
        public static string DonationInformationPage_Label_CreditCard {
            get {
                return ResourceManager.GetString("DonationInformationPage_Label_CreditCard", resourceCulture);
            }
        }

        public static string DonationInformationPage_Validation_Fullname {
            get {
                return ResourceManager.GetString("DonationInformationPage_Validation_Fullname", resourceCulture);
            }
        }
        
        public static string DonationInformationPage_Validation_Email {
            get {
                return ResourceManager.GetString("DonationInformationPage_Validation_Email", resourceCulture);
            }
        }
        
        public static string DonationInformationPage_Validation_TermsAndConditions {
            get {
                return ResourceManager.GetString("DonationInformationPage_Validation_TermsAndConditions", resourceCulture);
            }
        }
        
        public static string DonationPaymentDetailsPage_Label_Cardholder {
            get {
                return ResourceManager.GetString("DonationPaymentDetailsPage_Label_Cardholder", resourceCulture);
            }
        }
        
        public static string DonationPaymentDetailsPage_Label_Cardnumber {
            get {
                return ResourceManager.GetString("DonationPaymentDetailsPage_Label_Cardnumber", resourceCulture);
            }
        }
        
        public static string DonationPaymentDetailsPage_Label_ExpirationDate {
            get {
                return ResourceManager.GetString("DonationPaymentDetailsPage_Label_ExpirationDate", resourceCulture);
            }
        }
        
        public static string DonationPaymentDetailsPage_Label_CVV {
            get {
                return ResourceManager.GetString("DonationPaymentDetailsPage_Label_CVV", resourceCulture);
            }
        }
        
        public static string DonationPaymentDetailsPage_Label_YourDonation {
            get {
                return ResourceManager.GetString("DonationPaymentDetailsPage_Label_YourDonation", resourceCulture);
            }
        }
        
        public static string DonationPaymentDetailsPage_Button_DonateNow {
            get {
                return ResourceManager.GetString("DonationPaymentDetailsPage_Button_DonateNow", resourceCulture);
            }
        }
        
        public static string DonationInformationPage_Validation_CreditCardNumber {
            get {
                return ResourceManager.GetString("DonationInformationPage_Validation_CreditCardNumber", resourceCulture);
            }
        }
        
        public static string DonationInformationPage_Validation_CreditCardExpirationDate {
            get {
                return ResourceManager.GetString("DonationInformationPage_Validation_CreditCardExpirationDate", resourceCulture);
            }
        }

        public static string DonationInformationPage_Validation_CreditCardCVV {
            get {
                return ResourceManager.GetString("DonationInformationPage_Validation_CreditCardCVV", resourceCulture);
            }
        }
        
        public static string Connectivity_NetworkInformation {
            get {
                return ResourceManager.GetString("Connectivity_NetworkInformation", resourceCulture);
            }
        }
        
        public static string DonationPaymentDetailsPage_ShowLoadingMessage {
            get {
                return ResourceManager.GetString("DonationPaymentDetailsPage_ShowLoadingMessage", resourceCulture);
            }
        }
        
        public static string DonationPaymentCompletePopupPage_Success {
            get {
                return ResourceManager.GetString("DonationPaymentCompletePopupPage_Success", resourceCulture);
            }
        }
        
        public static string DonationPaymentFailurePopupPage_Button {
            get {
                return ResourceManager.GetString("DonationPaymentFailurePopupPage_Button", resourceCulture);
            }
        }

        public static string HowToPrayPage_Title {
            get {
                return ResourceManager.GetString("HowToPrayPage_Title", resourceCulture);
            }
        }
        
        public static string AboutUsPage_FirstParagraph {
            get {
                return ResourceManager.GetString("AboutUsPage_FirstParagraph", resourceCulture);
            }
        }
        
        public static string AboutUsPage_SecondParagraph {
            get {
                return ResourceManager.GetString("AboutUsPage_SecondParagraph", resourceCulture);
            }
        }
        
        public static string AboutUsPage_ThirdParagraph {
            get {
                return ResourceManager.GetString("AboutUsPage_ThirdParagraph", resourceCulture);
            }
        }
        
        public static string AboutUsPage_FourthParagraph {
            get {
                return ResourceManager.GetString("AboutUsPage_FourthParagraph", resourceCulture);
            }
        }
        
        public static string AboutUsPage_FifthParagraph {
            get {
                return ResourceManager.GetString("AboutUsPage_FifthParagraph", resourceCulture);
            }
        }
        
        public static string AboutUsPage_ReadMore {
            get {
                return ResourceManager.GetString("AboutUsPage_ReadMore", resourceCulture);
            }
        }
        
        public static string AboutUsDetailsPage_FirstChampionTitleParagraph {
            get {
                return ResourceManager.GetString("AboutUsDetailsPage_FirstChampionTitleParagraph", resourceCulture);
            }
        }
        
        public static string AboutUsDetailsPage_FirstChampionParagraph {
            get {
                return ResourceManager.GetString("AboutUsDetailsPage_FirstChampionParagraph", resourceCulture);
            }
        }
        
        public static string AboutUsDetailsPage_SecondChampionParagraph {
            get {
                return ResourceManager.GetString("AboutUsDetailsPage_SecondChampionParagraph", resourceCulture);
            }
        }
        
        public static string AboutUsDetailsPage_ThirdChampionParagraph {
            get {
                return ResourceManager.GetString("AboutUsDetailsPage_ThirdChampionParagraph", resourceCulture);
            }
        }
        
        public static string AboutUsDetailsPage_FourthChampionParagraph {
            get {
                return ResourceManager.GetString("AboutUsDetailsPage_FourthChampionParagraph", resourceCulture);
            }
        }
        
        public static string AboutUsDetailsPage_SecondVenerableTitleParagraph {
            get {
                return ResourceManager.GetString("AboutUsDetailsPage_SecondVenerableTitleParagraph", resourceCulture);
            }
        }
        
        public static string AboutUsDetailsPage_FirstVenerableParagraph {
            get {
                return ResourceManager.GetString("AboutUsDetailsPage_FirstVenerableParagraph", resourceCulture);
            }
        }
        
        public static string AboutUsDetailsPage_SecondVenerableParagraph {
            get {
                return ResourceManager.GetString("AboutUsDetailsPage_SecondVenerableParagraph", resourceCulture);
            }
        }
        
        public static string AboutUsDetailsPage_ThirdVenerableParagraph {
            get {
                return ResourceManager.GetString("AboutUsDetailsPage_ThirdVenerableParagraph", resourceCulture);
            }
        }
        
        public static string AboutUsDetailsPage_FourthVenerableParagraph {
            get {
                return ResourceManager.GetString("AboutUsDetailsPage_FourthVenerableParagraph", resourceCulture);
            }
        }
        
        public static string Donation_PopupMessage {
            get {
                return ResourceManager.GetString("Donation_PopupMessage", resourceCulture);
            }
        }
        
        public static string ShareView_SendPrayer {
            get {
                return ResourceManager.GetString("ShareView_SendPrayer", resourceCulture);
            }
        }
        
        public static string ShareView_RequestPrayer {
            get {
                return ResourceManager.GetString("ShareView_RequestPrayer", resourceCulture);
            }
        }
        
        public static string ShareView_Invite {
            get {
                return ResourceManager.GetString("ShareView_Invite", resourceCulture);
            }
        }
        
        public static string Today {
            get {
                return ResourceManager.GetString("Today", resourceCulture);
            }
        }
        
        public static string RosaryGroupTitle {
            get {
                return ResourceManager.GetString("RosaryGroupTitle", resourceCulture);
            }
        }
        
        public static string DateFormat {
            get {
                return ResourceManager.GetString("DateFormat", resourceCulture);
            }
        }
        
        public static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        public static string ShareView_InviteText {
            get {
                return ResourceManager.GetString("ShareView_InviteText", resourceCulture);
            }
        }
    }
}
