/*
 * Creates or updates inbound Windows Firewall allow rules through the COM firewall policy object.
 * The parameterless PunchThrough adds two fixed rules, one TCP and one UDP, by calling the named
 * overload. That overload reuses an existing rule with the same name, or else builds a new one.
 * Both paths go through SetRuleParameters, so an updated rule ends up with the same settings as a
 * fresh one.
 */
using System;
using System.Linq;
using NetFwTypeLib;
using NLog;

namespace Galtefen.JSMS.Business.Services.Firewall
{
    public class FirewallPuncher
    {
        private static Logger _logger = NLog.LogManager.GetCurrentClassLogger();

        public void PunchThrough()
        {
            _logger.Info("Creating Firewall Rules");
            PunchThrough("Charm Server Integration Services", "10173,10174,8080,5984");
            PunchThrough("Charm Server Discovery", "10173,1434", NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_UDP);
        }

        public void PunchThrough(string ruleName, string ports, NET_FW_IP_PROTOCOL_ protocol = NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP)
        {
            _logger.Info(" Adding Rule \"{0}\" with port {1}", ruleName, ports);
            var firewall = (INetFwPolicy2)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FwPolicy2"));
            // Only the first rule with a matching name is updated; any other rules sharing that
            // name keep their old settings.
            var rule = firewall.Rules.OfType<INetFwRule>().FirstOrDefault(r => r.Name == ruleName);
            if (rule != null)
            {
                _logger.Info(" Already exists with port {0}, updating", rule.LocalPorts);
                SetRuleParameters(rule, ports, protocol);
                return;
            }

            // The new rule is filled in completely before it is added, so the firewall never holds
            // a half-configured rule.
            rule = (INetFwRule)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FWRule"));
            _logger.Info("Creating rule");

            rule.Name = ruleName;
            SetRuleParameters(rule,ports, protocol);
            firewall.Rules.Add(rule);


        }

        private void SetRuleParameters(INetFwRule rule, string ports, NET_FW_IP_PROTOCOL_ protocol)
        {
            rule.Action = NET_FW_ACTION_.NET_FW_ACTION_ALLOW;
            // int.MaxValue sets every profile bit, so the rule applies in all firewall profiles.
            rule.Profiles = int.MaxValue;
            rule.Description = "";
            rule.Direction = NET_FW_RULE_DIRECTION_.NET_FW_RULE_DIR_IN;
            rule.InterfaceTypes = "All";
            // Protocol is assigned before LocalPorts because the firewall API accepts a port list
            // only on a TCP or UDP rule.
            rule.Protocol = (int)protocol;
            rule.LocalPorts = ports;
            rule.Enabled = true;
        }
    }
}
