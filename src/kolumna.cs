/*
 * Declares the five members every kolumna implementation must supply.
 */
using UnityEngine;

public interface kolumna {

     string pobierzIndentyfikor();

	 bool takt();

	 string zwrocLancuch();

	 void dajSeSianaSynek();

	 bool czyKolumnaSkonczyla();
}
