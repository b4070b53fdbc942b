# Stand-in for Windows' Appx module on Linux: a plain replacement answering Get-AppxPackage from
# the folders under $env:ProgramFiles/WindowsApps, where Windows keeps one folder per installed
# package, named by its PackageFullName.
function Get-AppxPackage
{
    Get-ChildItem -Path "$env:ProgramFiles/WindowsApps" -Directory -ErrorAction SilentlyContinue | ForEach-Object {
        [pscustomobject]@{ Name = $_.Name.Split('_')[0]; PackageFullName = $_.Name }
    }
}
