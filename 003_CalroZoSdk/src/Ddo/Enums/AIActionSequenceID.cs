/*
 * Lists AI action sequence ids as uint values 0 to 24, each member named by a Greek letter and
 * described by the same string.
 */
using CalroZo.Sdk.Properties;
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x23000229)]
public enum AIActionSequenceID : uint
{
    [Description("Undef")] Undef = 0,
    /// <summary>
    /// The numbers do not follow the Greek alphabet: Gamma is 1 and Alpha is 13, so an id must be
    /// converted by value or by name and not by alphabet position.
    /// </summary>
    [Description("Gamma")] Gamma = 1,
    [Description("Rho")] Rho = 2,
    [Description("Xi")] Xi = 3,
    [Description("Kappa")] Kappa = 4,
    [Description("Eta")] Eta = 5,
    [Description("Psi")] Psi = 6,
    [Description("Lambda")] Lambda = 7,
    [Description("Upsilon")] Upsilon = 8,
    [Description("Pi")] Pi = 9,
    [Description("Phi")] Phi = 10,
    [Description("Iota")] Iota = 11,
    [Description("Theta")] Theta = 12,
    [Description("Alpha")] Alpha = 13,
    [Description("Sigma")] Sigma = 14,
    [Description("Nu")] Nu = 15,
    [Description("Beta")] Beta = 16,
    [Description("Tau")] Tau = 17,
    [Description("Zeta")] Zeta = 18,
    [Description("Omicron")] Omicron = 19,
    [Description("Chi")] Chi = 20,
    [Description("Mu")] Mu = 21,
    [Description("Epsilon")] Epsilon = 22,
    [Description("Delta")] Delta = 23,
    /// <summary>
    /// Omega is the highest value, 24, and every value from 0 up to it is used.
    /// </summary>
    [Description("Omega")] Omega = 24,
}
