/*
 * Stand-in for filter.dll, the native filter-response library that AppControl.MyEqualizer calls
 * (DllImport "filter.dll": FilterCurve, FilterPhaseCurve, FilterY, FilterPhaseY). The library
 * itself is outside code; this stand-in computes the same kind of result so the EQ graph draws:
 * the summed response of the EQ bands and high/low-pass filters at `pixel` frequencies spaced
 * evenly on a log axis, gain in dB (FilterCurve, FilterY) or phase in degrees wrapped to
 * -180..180 (FilterPhaseCurve, FilterPhaseY).
 *
 * Model (sample rate 48 kHz):
 *   Peq {uint Fc; float Gain; float Q; byte Type; byte Bypass;}  a band with Fc == 0 or Bypass != 0
 *     adds nothing; Type 0 peaking, 1 low shelf, 2 high shelf (RBJ biquads), 3 first-order
 *     all-pass, 4 second-order all-pass, other types peaking.
 *   Hlp {ushort Fc; byte Type; byte Slope; byte Enable;}  a filter with Fc == 0, Enable == 0 or
 *     Slope == 0 adds nothing; Type 1 high-pass, 0 low-pass; Butterworth of order (Slope + 1) / 2.
 * FilterCurve/FilterPhaseCurve use 20 Hz .. 20 kHz; FilterY/FilterPhaseY take the range.
 * Build: make (gives libfilter.so, which Mono loads for "filter.dll").
 */
#include <complex.h>
#include <math.h>
#include <stdint.h>

typedef struct { uint32_t Fc; float Gain; float Q; uint8_t Type; uint8_t Bypass; } Peq;
typedef struct { uint16_t Fc; uint8_t Type; uint8_t Slope; uint8_t Enable; } Hlp;

#define FS 48000.0

static double complex biquad(double b0, double b1, double b2, double a0, double a1, double a2, double w)
{
    double complex z1 = cexp(-I * w);
    double complex z2 = z1 * z1;
    return (b0 + b1 * z1 + b2 * z2) / (a0 + a1 * z1 + a2 * z2);
}

static double complex peq_response(const Peq *p, double f)
{
    double w0 = 2.0 * M_PI * p->Fc / FS;
    double w = 2.0 * M_PI * f / FS;
    double q = p->Q > 0.01f ? p->Q : 0.707;
    double A = pow(10.0, p->Gain / 40.0);
    double alpha = sin(w0) / (2.0 * q);
    double c = cos(w0);
    switch (p->Type) {
    case 1: { /* low shelf */
        double s = 2.0 * sqrt(A) * alpha;
        return biquad(A * ((A + 1) - (A - 1) * c + s), 2 * A * ((A - 1) - (A + 1) * c), A * ((A + 1) - (A - 1) * c - s),
                      (A + 1) + (A - 1) * c + s, -2 * ((A - 1) + (A + 1) * c), (A + 1) + (A - 1) * c - s, w);
    }
    case 2: { /* high shelf */
        double s = 2.0 * sqrt(A) * alpha;
        return biquad(A * ((A + 1) + (A - 1) * c + s), -2 * A * ((A - 1) + (A + 1) * c), A * ((A + 1) + (A - 1) * c - s),
                      (A + 1) - (A - 1) * c + s, 2 * ((A - 1) - (A + 1) * c), (A + 1) - (A - 1) * c - s, w);
    }
    case 3: { /* first-order all-pass */
        double t = tan(w0 / 2.0);
        double k = (t - 1.0) / (t + 1.0);
        double complex z1 = cexp(-I * w);
        return (k + z1) / (1.0 + k * z1);
    }
    case 4: /* second-order all-pass */
        return biquad(1 - alpha, -2 * c, 1 + alpha, 1 + alpha, -2 * c, 1 - alpha, w);
    default: /* peaking */
        return biquad(1 + alpha * A, -2 * c, 1 - alpha * A, 1 + alpha / A, -2 * c, 1 - alpha / A, w);
    }
}

static double complex hlp_response(const Hlp *h, double f)
{
    int order = (h->Slope + 1) / 2;
    double complex s = I * f / h->Fc; /* normalised analog frequency */
    double complex r = 1.0;
    int k;
    if (order < 1)
        order = 1;
    for (k = 0; k < order; k++) {
        double complex pole = cexp(I * M_PI * (2.0 * k + order + 1) / (2.0 * order));
        double complex x = h->Type == 1 ? 1.0 / s : s; /* high-pass: s -> 1/s */
        r *= -pole / (x - pole);
    }
    return r;
}

static void response(const Peq *peq, int peq_size, const Hlp *hlp, int hlp_size, float *out, int pixel,
                     double minHz, double maxHz, int phase)
{
    int i, j;
    for (i = 0; i < pixel; i++) {
        double f = pixel > 1 ? minHz * pow(maxHz / minHz, (double)i / (pixel - 1)) : minHz;
        double complex h = 1.0;
        for (j = 0; j < peq_size; j++)
            if (peq[j].Fc > 0 && peq[j].Bypass == 0)
                h *= peq_response(&peq[j], f);
        for (j = 0; j < hlp_size; j++)
            if (hlp[j].Fc > 0 && hlp[j].Enable != 0 && hlp[j].Slope != 0)
                h *= hlp_response(&hlp[j], f);
        if (phase)
            out[i] = (float)(carg(h) * 180.0 / M_PI);
        else
            out[i] = (float)(20.0 * log10(fmax(cabs(h), 1e-9)));
    }
}

void FilterCurve(const Peq *peq, int peq_size, const Hlp *hlp, int hlp_size, float *y_Out, int pixel)
{
    response(peq, peq_size, hlp, hlp_size, y_Out, pixel, 20.0, 20000.0, 0);
}

void FilterPhaseCurve(const Peq *peq, int peq_size, const Hlp *hlp, int hlp_size, float *y_Out, int pixel)
{
    response(peq, peq_size, hlp, hlp_size, y_Out, pixel, 20.0, 20000.0, 1);
}

void FilterY(const Peq *peq, int peq_size, const Hlp *hlp, int hlp_size, float *y_Out, int pixel, float minHz, float maxHz)
{
    response(peq, peq_size, hlp, hlp_size, y_Out, pixel, minHz, maxHz, 0);
}

void FilterPhaseY(const Peq *peq, int peq_size, const Hlp *hlp, int hlp_size, float *y_Out, int pixel, float minHz, float maxHz)
{
    response(peq, peq_size, hlp, hlp_size, y_Out, pixel, minHz, maxHz, 1);
}
