/*
 * Contract for OCR value formatters that carry a Guid and a name, serialize themselves, may offer
 * a setup step, and transform strings through Apply.
 */
using System;
using MisaRoLib;

namespace MisaRo.Ocr.Format
{
    public interface IOcrFormatter
    {
        Guid Id { get; }
        string Name { get; }

        void Serialize(Serializer writer);
        string ToString();

        bool HasSetup();
        bool Setup();
        string Apply(string value, bool useDefault);
    }
}
