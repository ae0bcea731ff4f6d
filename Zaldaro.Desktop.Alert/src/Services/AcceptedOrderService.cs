/*
 * Hands an order that has just been accepted to the POS integration picked in the settings, then
 * prints it when auto-print is on. The integration's settings are kept as a JSON string and
 * deserialised on every call, and a new integration object is built each time. A POS integration
 * error is shown in a popup and logged, but printing still goes ahead. The returned flag reports
 * only on printing: it is true when a print ran without throwing.
 */
using System;
using Newtonsoft.Json;
using Zaldaro.Api.Admin.DTO;
using Zaldaro.Desktop.Alert.Helper;
using Zaldaro.Desktop.PosIntegration.JaldeTor;
using Zaldaro.Desktop.PosIntegration.JaldeTor.DTO;
using Zaldaro.Desktop.PosIntegration.SambaPos;
using Zaldaro.Desktop.PosIntegration.SambaPos.DTO;

namespace Zaldaro.Desktop.Alert.Services
{
    /// <summary>
    /// What follows an order's acceptance, whether the user accepted it in OrderDetailScreen or
    /// MainScreen accepted it automatically.
    /// </summary>
    public static class AcceptedOrderService
    {
        /// <summary>
        /// Passes the accepted order to the POS integration that is set and prints it when
        /// AutoPrint is on; true when it was printed.
        /// </summary>
        public static bool PassOnAndPrint(OrderDTO order)
        {
            bool isPrinted = false;

            // PosIntegrationType holds one value, so at most one of the two integration blocks
            // runs. When the matching settings string is null, the integration is skipped with no
            // message.
            if (AppSettings.Current.PosIntegrationType == (int)Enums.PosIntegrationType.SambaPos &&
                AppSettings.Current.SambaPosSettings != null)
            {
                SambaPosSettingsDTO posIntegrationSettingsDto =
                    JsonConvert.DeserializeObject<SambaPosSettingsDTO>(
                        AppSettings.Current.SambaPosSettings);

                SambaPosPosIntegration sambaPosPosIntegration = new SambaPosPosIntegration(Program.AppDataFolder,
                    posIntegrationSettingsDto);

                ResultDTO posIntegrationResult = sambaPosPosIntegration.CreateOrder(order);

                // Any nonzero ErrorCode counts as a failure. It is reported here, but the method
                // still goes on to print, so a failed POS hand-off never changes the returned
                // value.
                if (posIntegrationResult.ErrorCode != 0)
                {
                    PopupNotificationHelper.SetErrorMessage(Lang.Get(LangKey.ERROR),
                        Lang.Get(LangKey.ERROR_POS_INTEGRATION_CREATE_ORDER));

                    Program.Log.Error(System.Reflection.MethodBase.GetCurrentMethod().Name,
                        new Exception(posIntegrationResult.Message));
                }
            }

            if (AppSettings.Current.PosIntegrationType == (int)Enums.PosIntegrationType.JaldeTor &&
                AppSettings.Current.JaldeTorSettings != null)
            {
                JaldeTorSettingsDTO posIntegrationSettingsDto =
                    JsonConvert.DeserializeObject<JaldeTorSettingsDTO>(
                        AppSettings.Current.JaldeTorSettings);

                JaldeTorPosIntegration posIntegration =
                    new JaldeTorPosIntegration(Program.AppDataFolder, posIntegrationSettingsDto);

                ResultDTO posIntegrationResult = posIntegration.CreateOrder(order);

                if (posIntegrationResult.ErrorCode != 0)
                {
                    PopupNotificationHelper.SetErrorMessage(Lang.Get(LangKey.ERROR),
                        Lang.Get(LangKey.ERROR_POS_INTEGRATION_CREATE_ORDER));

                    Program.Log.Error(System.Reflection.MethodBase.GetCurrentMethod().Name,
                        new Exception(posIntegrationResult.Message));
                }
            }

            if (AppSettings.Current.AutoPrint)
            {
                try
                {
                    // PosPrinter chooses between sending the order's lines through
                    // LinePrintService and rendering it with PrintService using the configured
                    // PrintTemplateSource.
                    if (AppSettings.Current.PosPrinter)
                    {
                        LinePrintService linePrintService = new LinePrintService(order);
                        linePrintService.Print();
                    }
                    else
                    {
                        PrintService printService = new PrintService();
                        printService.PrintOrder(order, AppSettings.Current.PrintTemplateSource);
                    }

                    // This is reached only when the chosen printer returned without throwing. An
                    // exception from either printer skips it, is logged below and is not rethrown,
                    // so the caller gets false.
                    isPrinted = true;
                }
                catch (Exception exception)
                {
                    Program.Log.Error(System.Reflection.MethodBase.GetCurrentMethod().Name, exception);
                }
            }

            return isPrinted;
        }
    }
}
