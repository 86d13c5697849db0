/*
 * Component that throws an ApplicationException from OnInitialized, so every attempt to initialize
 * it fails.
 */
using Microsoft.AspNetCore.Components;
using System;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.GridTest
{
    public partial class ExTest : ComponentBase
    {
        protected override void OnInitialized()
        {
            throw new ApplicationException("Test 123");
        }
    }
}
