/* Stand-in for the fingerprint scanner libraries of the PC readers (AvzScanner.dll, AvzScannerPlus.dll,
 * AvzScannerPlusPlus.dll, AvzScannerAV99.dll, AvzScannerTS99.2C.dll), which cannot be had: one library with the
 * entry points that 005's readers (PCLeser), the comparison (Identifikation/BcFingerabdruckVergleich) and the
 * template packing (BcFingerabdruckV2007) call; Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.dll.config maps
 * each of those names to it for Mono.
 * It reports one reader (device 0). A finger is laid on it by writing the name of a greyscale image file (binary
 * PGM, any size) into the sensor file, $FINGERABDRUCK_SENSOR or else /tmp/fingerabdruck; the next image read takes
 * that image (scaled to the reader's 256 x 300 pixels) and removes the sensor file (the finger is lifted).
 * Features (256 bytes) are the mean grey values of a 16 x 16 grid of spots of the image; two features match at a
 * level 0..9 while their mean difference is at most 9 - level, so equal images match at every level and others
 * at none. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define BREITE 256
#define HOEHE 300                 /* 76800 bytes, the smallest image buffer the callers pass */
#define MERKMALE 256

static const char *Sensordatei(void)
{
    const char *p = getenv("FINGERABDRUCK_SENSOR");
    return p && *p ? p : "/tmp/fingerabdruck";
}

int AvzFindDevice(char *pGeraeteName)
{
    strcpy(pGeraeteName, "TSZ Fingerabdruckleser (Stand-in)");
    return 1;                     /* one reader found */
}

int AvzOpenDevice(int pGeraet, void *pVorschauFenster)
{
    return pGeraet == 0 ? 0 : 1;  /* 0: opened (the callers invert the result) */
}

int AvzCloseDevice(int pGeraet)
{
    return 1;
}

/* The version text the reader firmware reports; the PlusPlus reader opens only a device reporting it. */
void AvzGetID(int pGeraet, char *pDaten)
{
    strcpy(pDaten, "TSZ Stand-in Ver 3.06 ANVIZ");
}

/* Reads a binary PGM (P5, 8 bit) and scales it to the reader's image; 0 when it cannot be read. */
static int LeseBild(const char *pName, unsigned char *pBild)
{
    FILE *f = fopen(pName, "rb");
    int b = 0, h = 0, max = 0, ok = 0;
    if (!f)
        return 0;
    if (fscanf(f, "P5 %d %d %d", &b, &h, &max) == 3 && b > 0 && h > 0 && max > 0 && max < 256 && fgetc(f) != EOF) {
        unsigned char *q = malloc((size_t)b * h);
        if (q && fread(q, 1, (size_t)b * h, f) == (size_t)b * h) {
            for (int y = 0; y < HOEHE; y++)
                for (int x = 0; x < BREITE; x++)
                    pBild[y * BREITE + x] = (unsigned char)(q[(y * h / HOEHE) * b + x * b / BREITE] * 255 / max);
            ok = 1;
        }
        free(q);
    }
    fclose(f);
    return ok;
}

/* pFingerErkannt is written as 16 bits: the TS99 reader passes a ushort, the others a zeroed uint. */
void AvzGetImage(int pGeraet, unsigned char *pBild, unsigned short *pFingerErkannt)
{
    char lName[1024];
    FILE *f = fopen(Sensordatei(), "r");
    *pFingerErkannt = 0;
    if (!f)
        return;
    if (fgets(lName, sizeof lName, f)) {
        lName[strcspn(lName, "\r\n")] = 0;
        if (LeseBild(lName, pBild))
            *pFingerErkannt = 1;
    }
    fclose(f);
    unlink(Sensordatei());
}

int AvzProcess(const unsigned char *pBild, unsigned char *pMerkmale, unsigned char *pMerkmalBild)
{
    long lSumme = 0;
    for (int i = 0; i < BREITE * HOEHE; i++)
        lSumme += pBild[i];
    /* the feature image: the ridges (darker than the mean) black on white */
    for (int i = 0; i < BREITE * HOEHE; i++)
        pMerkmalBild[i] = pBild[i] * (long)(BREITE * HOEHE) < lSumme ? 0 : 255;
    for (int z = 0; z < 16; z++)
        for (int s = 0; s < 16; s++) {
            int x0 = s * BREITE / 16 + BREITE / 32 - 2, y0 = z * HOEHE / 16 + HOEHE / 32 - 2, lWert = 0;
            for (int y = y0; y < y0 + 4; y++)
                for (int x = x0; x < x0 + 4; x++)
                    lWert += pBild[y * BREITE + x];
            pMerkmale[z * 16 + s] = (unsigned char)(lWert / 16);
        }
    return 0;
}

/* 0: match at this level, 1: no match. */
int AvzMatch(const unsigned char *pMerkmale1, const unsigned char *pMerkmale2, unsigned int pLevel)
{
    long lDifferenz = 0;
    for (int i = 0; i < MERKMALE; i++)
        lDifferenz += abs(pMerkmale1[i] - pMerkmale2[i]);
    return lDifferenz / MERKMALE + pLevel <= 9 ? 0 : 1;
}

/* A template of both features, 7 bits a value: 448 bytes. */
int AvzPackFeature(const unsigned char *pMerkmale1, const unsigned char *pMerkmale2, unsigned char *pVorlage)
{
    int lBit = 0;
    memset(pVorlage, 0, 2 * MERKMALE * 7 / 8);
    for (int i = 0; i < 2 * MERKMALE; i++) {
        int lWert = (i < MERKMALE ? pMerkmale1[i] : pMerkmale2[i - MERKMALE]) >> 1;
        for (int k = 6; k >= 0; k--, lBit++)
            if (lWert >> k & 1)
                pVorlage[lBit / 8] |= (unsigned char)(0x80 >> lBit % 8);
    }
    return 2 * MERKMALE * 7 / 8;
}

/* Writes the image as an 8-bit greyscale BMP. */
static int SchreibeBMP(const char *pName, const unsigned char *pBild)
{
    unsigned char k[54 + 1024] = { 'B', 'M' };
    unsigned int lDaten = BREITE * HOEHE, lVersatz = sizeof k, lGroesse = lVersatz + lDaten;
    FILE *f = fopen(pName, "wb");
    if (!f)
        return 1;
    memcpy(k + 2, &lGroesse, 4);
    memcpy(k + 10, &lVersatz, 4);
    k[14] = 40;
    k[18] = BREITE & 255; k[19] = BREITE >> 8;
    k[22] = HOEHE & 255; k[23] = HOEHE >> 8;
    k[26] = 1; k[28] = 8;
    memcpy(k + 34, &lDaten, 4);
    k[47] = 1;                     /* 256 palette entries */
    for (int i = 0; i < 256; i++)
        k[54 + 4 * i] = k[55 + 4 * i] = k[56 + 4 * i] = (unsigned char)i;
    fwrite(k, 1, sizeof k, f);
    for (int y = HOEHE - 1; y >= 0; y--)   /* bottom-up rows */
        fwrite(pBild + y * BREITE, 1, BREITE, f);
    fclose(f);
    return 0;
}

int AvzSaveHueBMPFile(const char *pName, const unsigned char *pBild)
{
    return SchreibeBMP(pName, pBild);
}

int AvzSaveClrBMPFile(const char *pName, const unsigned char *pBild)
{
    return SchreibeBMP(pName, pBild);
}
