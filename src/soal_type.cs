/*
 * Serializable question record holding prompt text, answer choices and numeric fields.
 */
using System;

[Serializable]
public class soal_type
{
    public soal_type()
    {
    }

    public string pertanyaan;

    public string[] choice;

    public float param;

    public int pilih;

    public int tipe;

    public int jawaban;
}
