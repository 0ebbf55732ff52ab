/*
 * Two event handlers turn incoming messages into stored state and published events. On an
 * examination update, the payload is first handed on with the examined id. When the payload is the
 * expected collection type, it is stamped with that id as owner, passed to any tracker
 * EntityRegistry returns for the id, and published through EventHub; any other payload only logs a
 * warning. On an experience report with a string title, the report kind decides the path: quest
 * reports are parsed, stored in VitalsStore and published, while area reports are parsed by
 * another parser and published.
 */
using CalroZo.Sdk.Properties;
using EventTarget = global::줅.죧;
using PropertyNode = 죮.죶;

namespace 죗 {
    [EventTarget]
    internal sealed class ExaminationHandler {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("ExaminationHandler");

        [EventTarget]
        public void OnUpdate(global::죌.줔 examination) {
            global::줅.줆.줅(examination.죮(), examination.죗() as IPropertyCollection);

            if (examination.죗() is global::죮.주 collection) {
                // The owner id is set before the tracker and EventHub receive the collection.
                collection.OwnerId = examination.죮();
                global::줅.좛.죗(examination.죮());
                global::죛.좼? tracker = global::줅.EntityRegistry.죗(examination.죮());
                tracker?.줅(collection);
                global::줅.EventHub.줅(examination.죮(), collection);
                global::줅.EntityRegistry.줐(examination.죮());
                return;
            }

            Log.Warn($"Examination.OnUpdate for 0x{examination.죮():X16} had no property collection "
                + $"(Collection={examination.죗()?.GetType().Name ?? "null"}); no examine event fired.");
        }
    }

    [EventTarget]
    internal sealed class ExperienceReportHandler {
        [EventTarget]
        public void OnReport(global::죌.죡 report) {
            if (report.줅() is not IStringInfoProperty title) {
                return;
            }
            string? url = (report.죗() as IStringInfoProperty)?.Text;
            // The title object is reused as the property tree. If it is not a PropertyNode, node
            // is null and a quest-kind report produces nothing.
            PropertyNode? node = report.줅() as PropertyNode;
            좦 reportKind = 죆.줅(node);
            if (reportKind == 좦.죗) {
                global::죛.좙? questReport = AdventureLogBridgeParser.Parse(node, title.Text, url);
                if (questReport == null) {
                    return;
                }
                global::줅.VitalsStore.Set(questReport);
                global::줅.EventHub.줅(questReport);
                return;
            }

            if (reportKind == 좦.죮) {
                global::죛.죮? areaReport = 죅.줅(node, title.Text, url);
                if (areaReport == null) {
                    return;
                }
                global::줅.EventHub.줅(areaReport);
            }
        }
    }
}
