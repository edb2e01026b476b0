function Output = PlotImage(filename, variable, depth)
%PLOTIMAGE One variable of a node depth stress file at one depth, on a grid of one row per distinct
%   Y and one column per distinct X, both ascending, NaN where no node is; shown in a new figure.
%   Without depth, the smallest depth; without variable, the first column after Depth.
S = NodeDepthStressImport(filename);
fid = fopen(filename);
names = regexp(strtrim(fgetl(fid)), '\s*,\s*|\s+', 'split');
fclose(fid);
if nargin < 2
    variable = names{5};
end
if nargin < 3
    depth = min(S(:, 4));
end
column = find(strcmp(names, variable), 1);
if isempty(column)
    error('PlotImage: %s has no column %s', filename, variable);
end
rows = S(S(:, 4) == depth, :);
[x, ~, ix] = unique(rows(:, 2));
[y, ~, iy] = unique(rows(:, 3));
Output = nan(numel(y), numel(x));
Output(sub2ind(size(Output), iy, ix)) = rows(:, column);
figure;
imagesc(x, y, Output);
colorbar;
title(sprintf('%s at depth %g', variable, depth));
end
