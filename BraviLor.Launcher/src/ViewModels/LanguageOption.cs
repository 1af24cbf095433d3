/*
 * Holds one language choice as an immutable value compared member by member.
 */
using BraviLor.Launcher.ViewModels.Components;

namespace BraviLor.Launcher.ViewModels;

public readonly record struct LanguageOption(
    string Name,
    CountryFlagViewModel Flag,
    string Code
);
