using System.Collections.Generic;

namespace Tetra.AudioTemplate
{
    /// <summary>
    /// The audio template engine of one document: the templates a profile of
    /// ergo_audio_profiles_table can take, and applying or resetting a profile to its template.
    /// </summary>
    public interface IAudioTemplateHandler
    {
        /// <summary>
        /// Value (the profile "type") and name of every available template, in template order.
        /// Each engine hands out its own list, so a caller may sort it in place.
        /// </summary>
        List<KeyValuePair<int, string>> AvailableTemplateValueChoiceMap { get; }

        /// <summary>True when the profile at <paramref name="profileIndex"/> was edited by the user, so it differs from its template.</summary>
        bool IsEditable(int profileIndex);

        /// <summary>Puts the profile at <paramref name="profileIndex"/> back to the values of the template its type names.</summary>
        void ResetAudioTemplate(int profileIndex);

        /// <summary>
        /// Sets the profile at <paramref name="profileIndex"/> to the template <paramref name="templateValue"/>.
        /// </summary>
        /// <param name="templateValue">Value of the template (a key of <see cref="AvailableTemplateValueChoiceMap"/>).</param>
        /// <param name="profileIndex">Row of ergo_audio_profiles_table.</param>
        /// <param name="applyParameters">Copies the template's audio parameters into the profile.</param>
        /// <param name="edited">Value written to the profile's "edited" flag.</param>
        /// <param name="updateAlias">Names the profile after the template.</param>
        void ApplyTemplate(int templateValue, int profileIndex, bool applyParameters, bool edited, bool updateAlias);
    }
}
